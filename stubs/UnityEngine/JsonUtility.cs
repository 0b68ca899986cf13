// Stand-in for Unity's JsonUtility: hands on to Newtonsoft.Json with public and [SerializeField] fields only, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private sealed class UnityFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                List<MemberInfo> members = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Fields are kept whether or not their type is marked [Serializable];
                        // Unity skips fields of custom classes that lack that attribute.
                        if (field.IsNotSerialized || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null))
                        {
                            continue;
                        }
                        members.Add(field);
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            // A class with no parameterless constructor is made without running one, as Unity does.
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);
                if (contract.DefaultCreator == null && !objectType.IsAbstract)
                {
                    contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
                }
                return contract;
            }
        }

        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFieldsResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static string ToJson(object obj, bool prettyPrint = false)
        {
            return obj == null ? "" : JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        }

        public static T FromJson<T>(string json)
        {
            // Newtonsoft reads any type, including top-level arrays, primitives and dictionaries;
            // Unity's JsonUtility supports only plain classes and structs there.
            return JsonConvert.DeserializeObject<T>(json, settings);
        }
    }
}
