/*
 * Offers static access to the platform save store. Each getter and setter first logs an error if
 * Platform.Get() reports no save loaded, yet still goes on to make the call. Getters catch any
 * exception, log it and return the caller's default, while setters let exceptions reach the
 * caller. Save, LoadLocalSave and DeleteSave each hand straight to the platform. Two converters
 * turn a string-to-int dictionary into UTF-8 JSON bytes, as an array of key/value records, and
 * back.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class SaveGame: MonoBehaviour
{
	/// <summary>
	/// value is typed object, so after a JSON round trip it holds whatever type the JSON library
	/// produced rather than an int. The reader therefore goes through ToString and parsing.
	/// </summary>
	[System.Serializable]
	public class KeyValuePairSerializeable
	{
		public string key;
		public object value;
	}
	
	public static float GetFloat (string key, float defaultValue = 0)
	{
		try
		{
			// The loaded check only logs and does not stop the read.
			CheckGetLoaded(key);
			return Platform.Get().GetFloat(key, defaultValue);
		}
		catch (System.Exception e)
		{
			Debug.LogError("GetFloat error:" + e.Message);
			return defaultValue;
		}
	}

	public static int GetInt (string key, int defaultValue = 0)
	{
		try
		{
			CheckGetLoaded(key);
			return Platform.Get().GetInt(key, defaultValue);
		}
		catch (System.Exception e)
		{
			Debug.LogError("GetInt error:" + e.Message + " " + key);
			return defaultValue;
		}
	}

	public static string GetString (string key, string defaultValue = "")
	{
		try
		{
			CheckGetLoaded(key);
			return Platform.Get().GetString(key, defaultValue);
		}
		catch (System.Exception e)
		{
			Debug.LogError("GetString error:" + e.Message);
			return defaultValue;
		}
	}

	public static void SetFloat (string key, float value)
	{
	    // Unlike the getters, setters have no try/catch, so a platform exception propagates.
	    CheckSetLoaded(key);
		Platform.Get().SetFloat(key, value);
	}

	public static void SetInt (string key, int value)
	{
	    CheckSetLoaded(key);
	    Platform.Get().SetInt(key, value);
	}

	public static void SetString (string key, string value)
	{
	    CheckSetLoaded(key);
	    Platform.Get().SetString(key, value);
	}

	public static void Save ()
	{
	    Platform.Get().SaveLocal();
	}

	public static void LoadLocalSave ()
	{
	    print("Load Local Save");
	    Platform.Get().LoadLocal();
	}

	public static void DeleteSave ()
	{
	    Platform.Get().DeleteSave();
	}

	static void CheckSetLoaded (string key)
	{
	    if (!Platform.Get().IsSaveGameLoaded())
		{
			Debug.LogError("Tried to Set save key before loading save game: " + key);
		}
	}

	static void CheckGetLoaded (string key)
	{
	    if (!Platform.Get().IsSaveGameLoaded())
		{
			Debug.LogError("Tried to Get save key before loading save game: " + key);
		}
	}

	public static byte[] ConvertDictionaryToByteArray (Dictionary<string, int> saveKeys)
	{
		// Records are written in the dictionary's enumeration order. For a dictionary holding A=3,
		// the result is indented JSON for a one-element array with key "A" and value 3.
		KeyValuePairSerializeable[] serializeable = new KeyValuePairSerializeable[saveKeys.Count];
		int index = 0;
		foreach (KeyValuePair<string, int> pair in saveKeys)
		{
			serializeable[index] = new KeyValuePairSerializeable
			{
				key = pair.Key, 
				value = pair.Value
			};
			
			index++;
		}
		
		var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(serializeable, Newtonsoft.Json.Formatting.Indented, new Newtonsoft.Json.JsonSerializerSettings { CheckAdditionalContent = false});
		
		return System.Text.Encoding.UTF8.GetBytes(jsonString);
	}

	static string encryptDecrypt(string input)
	{
		// Each character is XORed with the key character at the same position modulo the key
		// length. Running the output through again restores the input.
		char[] key = "XOR_KEY_PLACEHOLDER".ToCharArray(); //Can be any chars, and any size array
		char[] output = new char[input.Length];
		for (int i = 0; i < input.Length; i++)
		{
			output[i] = (char)(input[i] ^ key[i % key.Length]);
		}
		return new string(output);
	}

	public static Dictionary<string, int> ConvertByteArrayToDictionary (byte[] bytes)
	{
		// Null input, malformed JSON and a null parse result all return null, so callers must test
		// for null rather than for an empty dictionary.
		if (bytes == null)
		{
			return null;
		}

		// 200 is only the starting capacity, and the dictionary grows past it.
		var output = new Dictionary<string, int>(200);
		
		KeyValuePairSerializeable[] keyValuePairs = null;

		var jsonString = System.Text.Encoding.UTF8.GetString(bytes);

        try
		{
			var settings = new Newtonsoft.Json.JsonSerializerSettings();
			settings.CheckAdditionalContent = false;
			keyValuePairs = Newtonsoft.Json.JsonConvert.DeserializeObject<KeyValuePairSerializeable[]>(jsonString, settings);
		}
		catch (System.Exception e)
		{
			Debug.LogError("Error loading json from save file..." + e.Message);
			return null;
		}

        int intValue = 0;
		
		if (keyValuePairs != null)
		{
			for (int i = 0; i < keyValuePairs.Length; i++)
			{
				if (keyValuePairs[i] != null)
				{
					// TryParse sets intValue to 0 when the text is not an integer, so "12" is
					// stored as 12 and "abc" as 0.
					int.TryParse(keyValuePairs[i].value.ToString(), out intValue);

					// Add throws if the same key appears twice in the array.
					output.Add(keyValuePairs[i].key, intValue);
				}
			}
			
			return output;
		}
		else
		{
			Debug.LogWarning("Failed to convert byte array to dictionary! string: " + bytes);
			return null;
		}
	}
}
