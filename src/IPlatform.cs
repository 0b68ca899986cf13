/// <summary>
/// Callback types and the interface a platform back end implements for settings, stats, saves,
/// leaderboards, achievements and scores.
/// </summary>
public delegate void SystemMessage(string message);
public delegate void PlatformAPIFailed(string error);
public delegate void PlatformAPISuccess();
public delegate void PlatformAPISuccessWithResult<T>(T result);
/// <summary>
/// Passes the fetched entries together with a board id and a filter.
/// </summary>
public delegate void LeaderboardEntriesFetched(LeaderboardTypes.LeaderboardEntry[] entries, string board, LeaderboardTypes.LeaderboardFilter filter);

public interface IPlatform
{
    void Initialize(SystemMessage errorCallback);
    /// <summary>
    /// Results come through callbacks, not return values: the int goes to the callback named
    /// numEntries, and onFail gets a string.
    /// </summary>
    void GetBestEntry(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail);
    float GetFloat(string key, float defaultValue = 0F);
    int GetIntStat(string statID);
    int GetInt(string key, int defaultValue = 0);
    string GetString(string key, string defaultValue = "");
    void SetFloat(string key, float value);
    void SetInt(string key, int value);
    void SetString(string key, string value);
    void GetLeaderboardEntries(string board, LeaderboardTypes.LeaderboardFilter leaderboardType, LeaderboardEntriesFetched onDownloaded, PlatformAPIFailed onFailed);
    /// <summary>
    /// Works the same way as GetBestEntry: numEntries on success, onFail otherwise.
    /// </summary>
    void GetNumberOfEntriesInLeaderboard(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail);
    string GetPlatformClientLanguage();
    /// <summary>
    /// Here too the rank arrives through the callback named numEntries.
    /// </summary>
    void GetPlayerRank(string boardID, PlatformAPISuccessWithResult<int> numEntries, PlatformAPIFailed onFail);
    string GetUserName();
    string GetUserPlatformID();
    void IncrementStat(string statID, int valueAdd);
    void IncrementStat(string statID, float valueAdd);
    bool IsSaveGameLoaded();
    void LoadLocal();
    void SaveLocal();
    void DeleteSave();
    void RefreshLeaderboardCounts(int numNewLeaderboards);
    void Shutdown();
    void UnlockAchievement(string achievementID);
    /// <summary>
    /// The score and the ghost each report through their own pair of callbacks, onSucccess/onFail
    /// and onGhostUploaded/onGhostUploadFailed.
    /// </summary>
    void UploadScore(string leaderboard, int score, int[] details, byte[] replayData, PlatformAPISuccessWithResult<bool> onSucccess, PlatformAPIFailed onFail, PlatformAPISuccess onGhostUploaded, PlatformAPIFailed onGhostUploadFailed);
}
