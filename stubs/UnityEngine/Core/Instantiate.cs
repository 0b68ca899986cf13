// Stand-in for UnityEngine Object.Instantiate: copies a GameObject hierarchy with its components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class Engine
    {
        private static readonly Type[] engineBaseTypes = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Anything that is not a GameObject or Component gets a shallow memberwise copy of
            // every field, so class and collection fields stay shared with the original. Unity
            // instead builds such a copy from the object's serialized data.
            if (source == null)
                return original.CloneObject();
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c)
                    CopyFields(c, (Component)pair.Value, map);
            if (parent != null)
                root.transform.AttachRaw(parent);
            if (setPose)
            {
                root.transform.position = position;
                root.transform.rotation = rotation;
            }
            foreach (Transform t in root.transform.Descendants())
                if (t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.components.ToList())
                        if (!c.destroyed && t.gameObject.activeInHierarchy)
                            Activate(c);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
            map[source] = copy;
            foreach (Component c in source.components)
            {
                Component cc;
                if (c is Transform t)
                {
                    if (t is RectTransform)
                        copy.Attach(new RectTransform());
                    cc = copy.transform;
                    cc.transform.localPosition = t.localPosition;
                    cc.transform.localRotation = t.localRotation;
                    cc.transform.localScale = t.localScale;
                }
                else
                {
                    cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.Attach(cc);
                    if (c is Behaviour b)
                        ((Behaviour)cc).isEnabled = b.isEnabled;
                }
                map[c] = cc;
            }
            foreach (Transform child in source.transform)
                CloneTree(child.gameObject, map).transform.AttachRaw(copy.transform);
            return copy;
        }

        // Game scripts copy what Unity serializes (public or [SerializeField]); engine stand-ins copy all their fields.
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); !engineBaseTypes.Contains(t); t = t.BaseType)
            {
                bool all = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    // This check takes any public field whatever its type, including types such as
                    // dictionaries that Unity does not serialize. Remap passes nested
                    // [Serializable] class values through unchanged, so the clone and the original
                    // share one instance, while Unity gives the clone its own copy of such values.
                    bool serialized = (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsNotSerialized;
                    if (all || serialized)
                        f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array && array.Rank == 1)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        // As Unity's serializer does for a new script: serialized fields left null get an empty string, array or
        // list, or a new instance of their [Serializable] class (UnityEvent included).
        internal static void InitSerializedFields(object target, int depth = 0)
        {
            for (Type t = target.GetType(); t != null && !engineBaseTypes.Contains(t) && t != typeof(object); t = t.BaseType)
            {
                if (t.Assembly == typeof(Object).Assembly && target is Object)
                    return;
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly || f.IsNotSerialized || f.GetValue(target) != null)
                        continue;
                    Type ft = f.FieldType;
                    object value = null;
                    if (ft == typeof(string))
                        value = "";
                    else if (ft.IsArray && ft.GetArrayRank() == 1)
                        value = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                        value = Activator.CreateInstance(ft);
                    else if (depth < 7 && ft.IsClass && !ft.IsAbstract && !typeof(Object).IsAssignableFrom(ft) && ft.IsSerializable && ft.GetConstructor(Type.EmptyTypes) != null)
                    {
                        value = Activator.CreateInstance(ft);
                        InitSerializedFields(value, depth + 1);
                    }
                    if (value != null)
                        f.SetValue(target, value);
                }
            }
        }
    }
}
