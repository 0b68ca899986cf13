/*
 * Holds everything a replay needs: the car index, the livery and the list of car keyframes.
 * GetReplayDataFromCompressedBuffer gunzips a byte buffer with Ionic.Zlib and rebuilds the object
 * with BinaryFormatter. Its binder resolves each recorded type name against the running assembly
 * and throws for any type not reachable through the serialized fields of ReplayData. Every failure
 * path logs and returns null, so callers must check for null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using Ionic.Zlib;

[System.Serializable]
public class ReplayData //All Data Needed For The Current Replay
{
	//Versioning in case we need to make changes and older replay files will be read gracefully
	public byte replayVersion = 1;

	public int carIndex; //index of the selected car
	public int carLivery;
	[XmlArray("keys"), XmlArrayItem("ReplayKey_Car")]
	public List<ReplayKey_Car> keys; //All car keyframes for the replay

	public static ReplayData GetReplayDataFromCompressedBuffer(byte[] compressed)
	{
		try
		{
			byte[] decompressedBytes = GZipStream.UncompressBuffer(compressed);
			// An empty decompressed buffer is logged as an error. Corrupt gzip data or a type
			// rejected by the binder throws and lands in the catch below; both cases end in null.
			if (decompressedBytes.Length > 0)
			{
				MemoryStream memStream = new MemoryStream(decompressedBytes);
				BinaryFormatter binForm = new BinaryFormatter();
				binForm.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
				ReplayData replayData = (ReplayData)binForm.Deserialize(memStream);
				memStream.Close();

				if (replayData != null)
				{
					return replayData;
				}
				else
				{
					Debug.Log("Replay data was null after deserializing!");
				}
			}
			else
			{
				Debug.LogError("Error decompressing byte array into replay data.");
			}
		}
		catch (System.Exception ex)
		{
			Debug.Log("Couldn't decompress byte array into replay data. Data length: " + compressed.Length + " Error: " + ex.Message);
		}
		return null;

	}

	//Binds types to the running assembly regardless of the version the replay was written with.
	//Only the types that make up the ReplayData object graph are accepted.
	private sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
	{
		/// <summary>
		/// Built once from the ReplayData type graph, the first time the binder class is used.
		/// </summary>
		private static readonly HashSet<Type> replayTypes = CollectReplayTypes(typeof(ReplayData));

		public override Type BindToType(string assemblyName, string typeName)
		{
			string originalAssemblyName = assemblyName;
			// Trying the executing assembly first lets replays written by a build with a different
			// assembly version still resolve. The recorded assembly name is only the fallback.
			assemblyName = Assembly.GetExecutingAssembly().FullName;
			Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
			if (type == null)
			{
				type = Type.GetType(String.Format("{0}, {1}", typeName, originalAssemblyName));
			}
			// A name that resolves in neither assembly, or a type outside the collected set,
			// aborts the whole deserialization.
			if (type == null || !replayTypes.Contains(type))
			{
				throw new SerializationException("Unexpected type in replay data: " + typeName);
			}
			return type;
		}

		private static HashSet<Type> CollectReplayTypes(Type root)
		{
			HashSet<Type> types = new HashSet<Type>();
			Stack<Type> pending = new Stack<Type>();
			pending.Push(root);
			while (pending.Count > 0)
			{
				Type type = pending.Pop();
				// HashSet.Add returns false for a type already seen, which stops the walk from
				// looping on self-referencing types.
				if (type == null || !types.Add(type)) continue;
				if (type.IsArray)
				{
					pending.Push(type.GetElementType());
					continue;
				}
				if (type.IsGenericType)
				{
					// Generic arguments are queued before the primitive and serializable check, so
					// List<ReplayKey_Car> pulls in ReplayKey_Car.
					foreach (Type arg in type.GetGenericArguments()) pending.Push(arg);
				}
				// Primitive and non-serializable types stay in the set because they were already
				// added above, but their fields are not walked.
				if (type.IsPrimitive || !type.IsSerializable) continue;
				for (Type current = type; current != null; current = current.BaseType)
				{
					// DeclaredOnly, used on each level of the base chain, picks up private fields
					// of base classes exactly once. Fields marked NonSerialized are skipped.
					foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!field.IsNotSerialized) pending.Push(field.FieldType);
					}
				}
			}
			return types;
		}
	}
}
