/*
 * Implements the platform interface with no online platform behind it. Integer keys live in a
 * static dictionary that Initialize fills from a local file and that SaveLocal writes back. Float
 * and string keys are not kept: getters return their defaults and setters do nothing. Stats,
 * leaderboards and the user name go to StorePlatform.StoreServices. Leaderboard and score replies
 * are handed to the caller's callback one frame later through the Answer coroutine. Initialize
 * must run first, since it sets the file paths and the store object that the other methods read.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A basic implementation of IPlatform for when no platform is specified. Allows the client to use all the singletons without a platform.
/// </summary>
public class PlatformNone : MonoBehaviour, IPlatform
{
    /// <summary>
    /// Static, so every instance shares these values. SetInt writes here, GetInt reads here,
    /// LoadLocal replaces the whole dictionary and SaveLocal serializes it. Only int values
    /// persist.
    /// </summary>
    static Dictionary<string, int> cloudSaveKeys = new Dictionary<string, int>();

    public static string DIRECTORY_NAME = "Demo";
    static string SAVE_FILENAME = "SaveGame_Demo.json";
    /// <summary>
    /// Set true at the end of LoadLocal even when no file exists or the file is empty, so it marks
    /// that a load was attempted, not that data was found.
    /// </summary>
    bool saveLoaded = false;

    /// <summary>
    /// Assigned in Initialize. LoadLocal and SaveLocal need them set, so they must not run before
    /// Initialize.
    /// </summary>
    public static string saveGameFilePath;
    public static string demoDirectoryFilePath;

    /// <summary>
    /// The store's online services (boards, stats, the user) stand in stubs/StorePlatform. Replies
    /// come through the callbacks a frame later, as a store's would.
    /// </summary>
    StorePlatform.StoreServices store;

    public void Initialize(SystemMessage errorCallback)
    {
        UnityEngine.MonoBehaviour.print("Initialize PlatformNone");
        // The save file sits inside the Demo folder under the platform's persistent data path, for
        // example <persistentDataPath>/Demo/SaveGame_Demo.json.
        saveGameFilePath = System.IO.Path.Combine(Application.persistentDataPath, DIRECTORY_NAME, SAVE_FILENAME);
        demoDirectoryFilePath = System.IO.Path.Combine(Application.persistentDataPath, DIRECTORY_NAME);
        store = StorePlatform.StoreServices.Load();
        // Paths and store are both set before loading, so the save is available by the time
        // Initialize returns.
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
        return store.GetIntStat(statID);
    }

    public int GetInt(string key, int defaultValue = 0)
    {
        int val;
        // A missing key returns defaultValue without storing it, so later reads of that key still
        // fall back to whatever default each caller passes.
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
        // Overwrites any earlier value for the key. Nothing reaches disk until SaveLocal runs.
        cloudSaveKeys[key] = value;
    }

    public void SetString(string key, string value)
    {
    }

    public void GetLeaderboardEntries(string board, LeaderboardTypes.LeaderboardFilter leaderboardType, LeaderboardEntriesFetched onDownloaded, PlatformAPIFailed onFailed)
    {
        // Global is the top rows, AroundUser five either side of the user; the local user has no
        // friends, so Friends and OnlyMe give the user's own entry.
        StorePlatform.StoreEntry[] entries;
        if (leaderboardType == LeaderboardTypes.LeaderboardFilter.Global)
            entries = store.GetEntries(board, 1, LeaderboardScreenUpdater.NUM_ENTRIES);
        else if (leaderboardType == LeaderboardTypes.LeaderboardFilter.AroundUser)
            entries = store.GetEntriesAroundUser(board, store.UserId, 5, 5);
        else
            entries = store.GetEntriesAroundUser(board, store.UserId, 0, 0);
        // Each store row is copied field by field into the game's entry type. This happens now, so
        // the callback receives rows as they stood when the request was made.
        LeaderboardTypes.LeaderboardEntry[] result = entries.Select(e => new LeaderboardTypes.LeaderboardEntry { platformUserID = e.UserId, platformUserName = e.UserName, rank = e.Rank, score = e.Score, scoreDetails = e.Details }).ToArray();
        // The reply is deferred one frame, so callers always get the result after this method has
        // returned.
        StartCoroutine(Answer(() => onDownloaded(result, board, leaderboardType)));
    }

    public void GetNumberOfEntriesInLeaderboard(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail)
    {
        // The count is read immediately and only its delivery waits a frame.
        int count = store.CountEntries(boardID);
        StartCoroutine(Answer(() => numEntries(count)));
    }

    /// <summary>
    /// Waits one frame by yielding null, then runs the supplied callback. Coroutines only run while
    /// this component's GameObject is active.
    /// </summary>
    IEnumerator Answer(System.Action answer)
    {
        yield return null;
        answer();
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
        return store.UserName;
    }

    public string GetUserPlatformID()
    {
        return null;
    }

    public void IncrementStat(string statID, int valueAdd)
    {
        store.IncrementStat(statID, valueAdd);
    }

    public void IncrementStat(string statID, float valueAdd)
    {
        store.IncrementStat(statID, valueAdd);
    }

    public bool IsSaveGameLoaded()
    {
        return saveLoaded;
    }

    public void LoadLocal()
    {
        // The directory is created even when no save exists yet, so a later SaveLocal has a folder
        // to write into.
        if (!Directory.Exists(demoDirectoryFilePath))
        {
            print("Creating Demo Directory");
            Directory.CreateDirectory(demoDirectoryFilePath);
        }

        if (File.Exists(saveGameFilePath))
        {
            print("Loading Demo Save");

            byte[] bytes = File.ReadAllBytes(saveGameFilePath);

            // An empty file leaves the current dictionary as it is. A null conversion result
            // becomes an empty dictionary.
            if (bytes.Length != 0)
            {
                // Replaces the dictionary wholesale, so any SetInt calls made before loading are
                // discarded.
                cloudSaveKeys = SaveGame.ConvertByteArrayToDictionary(bytes) ?? new Dictionary<string, int>();
            }
        }
        else
        {
            print("Demo Save does not exist, doing nothing.");
        }

        saveLoaded = true;
    }

    public void SaveLocal()
    {
        // Serializes the whole dictionary and overwrites the file. The conversion sits outside the
        // try, so its exceptions reach the caller.
        byte[] outBytes = SaveGame.ConvertDictionaryToByteArray(cloudSaveKeys);
        try
        {
            File.WriteAllBytes(saveGameFilePath, outBytes);
        }
        catch (System.Exception e)
        {
            // Write failures are only logged, so the caller gets no sign that the save failed.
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
        // The store decides whether this score beats the user's previous best, and that flag is
        // what onSucccess receives one frame later.
        bool newBest = store.UploadScore(leaderboard, store.UserId, store.UserName, score, details);
        StartCoroutine(Answer(() => onSucccess(newBest)));
    }
}
