using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A basic implementation of IPlatform for when no platform is specified. Allows the client to use all the singletons without a platform.
/// </summary>
public class PlatformNone : MonoBehaviour, IPlatform
{
    /// <summary>
    /// Static, so every instance shares one set of values. Only ints are kept; floats and strings
    /// are dropped on set and read back as the caller's default.
    /// </summary>
    static Dictionary<string, int> cloudSaveKeys = new Dictionary<string, int>();

    public static string DIRECTORY_NAME = "Demo";
    static string SAVE_FILENAME = "SaveGame_Demo.json";
    bool saveLoaded = false;

    public static string saveGameFilePath;
    public static string demoDirectoryFilePath;

    public void Initialize(SystemMessage errorCallback)
    {
        UnityEngine.MonoBehaviour.print("Initialize PlatformNone");
        // Both paths must be set before LoadLocal or SaveLocal run. The file lives at
        // persistentDataPath/Demo/SaveGame_Demo.json.
        saveGameFilePath = System.IO.Path.Combine(Application.persistentDataPath, DIRECTORY_NAME, SAVE_FILENAME);
        demoDirectoryFilePath = System.IO.Path.Combine(Application.persistentDataPath, DIRECTORY_NAME);
        LoadLocal();
    }

    public void GetBestEntry(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail)
    {
        throw new System.NotImplementedException();
    }

    public float GetFloat(string key, float defaultValue = 0F)
    {
        return defaultValue;
    }

    public int GetIntStat(string statID)
    {
        return 0;
    }

    public int GetInt(string key, int defaultValue = 0)
    {
        int val;
        if (cloudSaveKeys.TryGetValue(key, out val))
        {
            return val;
        }
        else
        {
            return defaultValue;
        }
    }

    public string GetString(string key, string defaultValue = "")
    {
        return defaultValue;
    }

    public void SetFloat(string key, float value)
    {
    }

    public void SetInt(string key, int value)
    {
        cloudSaveKeys[key] = value;
    }

    public void SetString(string key, string value)
    {
    }

    public void GetLeaderboardEntries(string board, LeaderboardTypes.LeaderboardFilter leaderboardType, LeaderboardEntriesFetched onDownloaded, PlatformAPIFailed onFailed)
    {

    }

    public void GetNumberOfEntriesInLeaderboard(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail)
    {

    }

    public string GetPlatformClientLanguage()
    {
        return "english";
    }

    public void GetPlayerRank(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail)
    {

    }

    public string GetUserName()
    {
        throw new System.NotImplementedException();
    }

    public string GetUserPlatformID()
    {
        return null;
    }

    public void IncrementStat(string statID, int valueAdd)
    {

    }

    public void IncrementStat(string statID, float valueAdd)
    {

    }

    public bool IsSaveGameLoaded()
    {
        return saveLoaded;
    }

    public void LoadLocal()
    {
        // Created up front so a later SaveLocal has a folder to write into.
        if (!Directory.Exists(demoDirectoryFilePath))
        {
            print("Creating Demo Directory");
            Directory.CreateDirectory(demoDirectoryFilePath);
        }

        if (File.Exists(saveGameFilePath))
        {
            print("Loading Demo Save");

            byte[] bytes = File.ReadAllBytes(saveGameFilePath);

            // An empty file leaves the current values untouched.
            if (bytes.Length != 0)
            {
                cloudSaveKeys = SaveGame.ConvertByteArrayToDictionary(bytes) ?? new Dictionary<string, int>();
            }
        }
        else
        {
            print("Demo Save does not exist, doing nothing.");
        }

        // Set even when no file exists, so a first run counts as loaded with no values.
        saveLoaded = true;
    }

    public void SaveLocal()
    {
        byte[] outBytes = SaveGame.ConvertDictionaryToByteArray(cloudSaveKeys);
        // A failed write is only logged. The values stay in memory and are written again on the
        // next save.
        try
        {
            File.WriteAllBytes(saveGameFilePath, outBytes);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning("Couldn't save to file. Exception: " + e.Message);
            Debug.LogWarning("Couldn't save game: " + e.Message);
        }
    }

    public void DeleteSave()
    {

    }

    public void RefreshLeaderboardCounts(int numNewLeaderboards)
    {

    }

    public void Shutdown()
    {

    }

    public void UnlockAchievement(string achievementID)
    {

    }

    public void UploadScore(string leaderboard, int score, int[] details,
                                                            byte[] replayData, PlatformAPISuccessWithResult<bool> onSucccess, PlatformAPIFailed onFail, PlatformAPISuccess onGhostUploaded, PlatformAPIFailed onGhostUploadFailed)
    {

    }
}
