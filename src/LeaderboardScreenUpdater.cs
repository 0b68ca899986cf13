/*
 * Fills a fixed set of on-screen leaderboard rows from platform downloads and keeps per-board
 * rank, count and best-score figures in static state that the single instance from Instance shares
 * across screens. A refresh reuses m_EntryCache when it was built for the current leaderboard name
 * and filter. Otherwise StateChanged clears the rows and asks Platform for entries. The download
 * callback draws the rows, then fetches the player's entry, the global best and the entry count to
 * add gap times and a rank suffix. One of the ChangeTextTo methods must bind the rows before
 * entries are drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One on-screen leaderboard row: its rank, flag, name, car, time and gap widgets, looked up by
/// InitText.
/// </summary>
[Serializable]
public class LeaderboardEntry
{
    public Text Rank;
    public Image Country;
    public Text Name;
    public Text Car;
    public Text StageTime;
    public Text StageTimeGap;

    public LeaderboardEntry(Text Rank, Image Country, Text Name, Text Car, Text StageTime, Text StageTimeGap)
    {
        this.Rank = Rank;
        this.Country = Country;
        this.Name = Name;
        this.Car = Car;
        this.StageTime = StageTime;
        this.StageTimeGap = StageTimeGap;
    }

    /// <summary>
    /// Puts the row into its empty look: flag hidden, dashes for rank, name and car, a placeholder
    /// time and no gap. ClearLeaderboard calls it for every row before a download and when a
    /// download has no entries.
    /// </summary>
    public void ClearText()
    {
        Country.enabled = false;
        Rank.text = Name.text = Car.text = "-";
        StageTimeGap.text = string.Empty;
        StageTime.text = "--:--.--";
    }
}

/// <summary>
/// Updates the online screen's layout.
/// </summary>
public class LeaderboardScreenUpdater : MonoBehaviour
{
    /// <summary>
    /// Remembers the last entries drawn, together with the leaderboard name and filter they were
    /// drawn for. CacheOutOfDate compares these two against the current selection to decide whether
    /// RefreshBoard may redraw from the stored entries.
    /// </summary>
    private class LeaderboardEntryCache
    {
        public string forLeaderboard;
        public LeaderboardTypes.LeaderboardFilter filterType;
        public LeaderboardTypes.LeaderboardEntry[] m_Entries;
    }

    /// <summary>
    /// Index into LeaderboardTypes.k_LeaderboardNames. It is static, like the fields below, so
    /// every instance sees the same selection.
    /// </summary>
    static int m_eCurrentLeaderboard = 0; // Which leaderboard currently active
    static LeaderboardTypes.LeaderboardFilter m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.AroundUser;// Global, Around
    static LeaderboardEntryCache m_EntryCache; //for current leaderboard type.
    /// <summary>
    /// The four arrays are indexed by a board's position in k_LeaderboardNames. A value of 0 means
    /// not known yet, which makes UpdateRankAndLeaderboardCountInfo download it. A rank of
    /// PLACEHOLDER_TIME means the player has no entry on that board.
    /// </summary>
    static int[] m_KnownPlayerRankPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
    static int[] m_KnownCountPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
    static int[] m_KnownBestPlayerScoresPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
    static int[] m_KnownBestGlobalScoresPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
    /// <summary>
    /// True only between OnEnterScreen and OnExitScreen; the upload callbacks redraw at once only
    /// while it is set.
    /// </summary>
    public static bool LeaderboardScreenIsActive = false;

    string StatusString;
    static LeaderboardScreenUpdater mInstance = null;

    /// <summary>
    /// Returns the cached instance, else one found in the loaded scenes. Failing both, and when
    /// spawnIfNeeded is true, it creates a new LeaderboardManager object and initialises it at
    /// once. With spawnIfNeeded false it can return null, which the static download callbacks use
    /// to skip work when no updater exists.
    /// </summary>
    public static LeaderboardScreenUpdater Instance(bool spawnIfNeeded = true)
    {
        if (mInstance == null)
        {
            mInstance = GameObject.FindObjectOfType<LeaderboardScreenUpdater>();
            if (mInstance == null && spawnIfNeeded)
            {
                mInstance = (new GameObject("LeaderboardManager")).AddComponent<LeaderboardScreenUpdater>();
                mInstance.Init();
            }
        }
        return mInstance;
    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// Rows bound by InitText, Entry1 to Entry10. UpdatePlayerRankForCurrentLeaderboardUI acts only
    /// when a download holds exactly this many entries.
    /// </summary>
    public const int NUM_ENTRIES = 10;
    /// <summary>
    /// Sentinel meaning no fastest time yet in UpdateLeaderboardUI, and player has no entry in the
    /// rank array.
    /// </summary>
    public const int PLACEHOLDER_TIME = -99;
    List<LeaderboardEntry> LeaderboardEntriesList;

    public static string GetCurrentLeaderboard()
    {
        return LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard];
    }

    /// <summary>
    /// Replaces the four per-board arrays with fresh zero-filled ones, so every board's rank, count
    /// and best scores count as unknown again.
    /// </summary>
    public void RefreshLeaderboardCounts()
    {
        m_KnownPlayerRankPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
        m_KnownCountPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
        m_KnownBestPlayerScoresPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
        m_KnownBestGlobalScoresPerLeaderboard = new int[LeaderboardTypes.k_LeaderboardNames.Count];
    }
    /// <summary>
    /// Zeroes the same per-board values in place. The effect matches RefreshLeaderboardCounts, but
    /// the existing array objects are kept.
    /// </summary>
    public static void ClearCache()
    {
        for (int i = 0; i < LeaderboardTypes.k_LeaderboardNames.Count; i++)
        {
            m_KnownPlayerRankPerLeaderboard[i] = 0;
            m_KnownCountPerLeaderboard[i] = 0;
            m_KnownBestPlayerScoresPerLeaderboard[i] = 0;
            m_KnownBestGlobalScoresPerLeaderboard[i] = 0;
        }
    }


    private void Start()
    {
        Init();
    }
    bool initialized;
    /// <summary>
    /// Runs once per instance. In the editor outside play mode it returns before setting
    /// initialized, so a later call in play mode still runs. That call loads the saved leaderboard
    /// index, defaulting to 0, and resets the filter to AroundUser.
    /// </summary>
    void Init()
    {
        if (!initialized)
        {
            if (Application.isEditor && !Application.isPlaying)
                return;

            // Get the initial leaderboard choice
            m_eCurrentLeaderboard = SaveGame.GetInt(SaveConstants.CURRENT_LEADERBOARD_ENUM, 0);
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.AroundUser;

            SetStatusString(null);
            initialized = true;
        }
    }
    /// <summary>
    /// Marks the screen open and shows the current board, taken from the cache when it still
    /// matches.
    /// </summary>
    public void OnEnterScreen()
    {
        LeaderboardScreenIsActive = true;
        RefreshBoard();
    }

    public void OnExitScreen()
    {
        LeaderboardScreenIsActive = false;
    }
    /// <summary>
    /// Redraws from m_EntryCache when it matches the current leaderboard and filter. Otherwise, or
    /// when forceUpdate is true, StateChanged discards the cache and downloads again. The else
    /// branch depends on CacheOutOfDate having ruled out a null cache.
    /// </summary>
    public void RefreshBoard(bool forceUpdate = false)
    {
        if (CacheOutOfDate() || forceUpdate)
        {
            StateChanged();
        }
        else
        {
            if (Debug.isDebugBuild)
            {
                Debug.Log("Updating leaderboard from entry cache");
            }
            UpdateLeaderboardFromEntries(m_EntryCache.m_Entries);
        }
    }

    static Text LeaderboardsOfflineText;
    /// <summary>
    /// Binds the offline text and NUM_ENTRIES rows under the given scene paths, finding objects as
    /// location + index + "/" + child, e.g. Panels/Leaderboard/Results/Entry3/TimeGap. Every named
    /// object must exist, because GameObject.Find returns null and GetComponent on that throws.
    /// Each call replaces LeaderboardEntriesList, so the rows follow whichever screen was bound
    /// last.
    /// </summary>
    bool InitText(string location, string errorTextLocation)
    {
        LeaderboardsOfflineText = GameObject.Find(errorTextLocation + "LeaderboardsOfflineText").GetComponent<Text>();
        LeaderboardsOfflineText.text = "";

        LeaderboardEntriesList = new List<LeaderboardEntry>();
        for (int i = 1; i <= NUM_ENTRIES; i++)
        {
            string entryString = location + i + "/";
            LeaderboardEntriesList.Add(new LeaderboardEntry(GameObject.Find(entryString + "Rank").GetComponent<Text>(),
                                                            GameObject.Find(entryString + "Country").GetComponent<Image>(),
                                                            GameObject.Find(entryString + "Name").GetComponent<Text>(),
                                                            GameObject.Find(entryString + "Car").GetComponent<Text>(),
                                                            GameObject.Find(entryString + "Time").GetComponent<Text>(),
                                                            GameObject.Find(entryString + "TimeGap").GetComponent<Text>()));
        }
        return true;
    }
    public void ChangeTextToPostStageScreen()
    {
        string Location = "ResultsScreen/Results/Entry";
        string ErrorTextLocation = "ResultsScreen/";
        InitText(Location, ErrorTextLocation);
    }

    public void ChangeTextToTimeChaserScreen()
    {
        string Location = "Time Attack/Results/Entry";
        string ErrorTextLocation = "Time Attack/";
        InitText(Location, ErrorTextLocation);
    }

    public void ChangeTextToLeaderboardScreen()
    {
        string Location = "Panels/Leaderboard/Results/Entry";
        string ErrorTextLocation = "Panels/Leaderboard/";
        InitText(Location, ErrorTextLocation);
    }

    /// <summary>
    /// Cuts text longer than maxLength and appends "...", so the output can reach maxLength + 3
    /// characters. For example, a 30-character name with a limit of 22 becomes 22 characters plus
    /// the ellipsis, 25 in all.
    /// </summary>
    string LimitTextLength(string text, int maxLength)
    {
        if (text.Length > maxLength)
        {
            text = text.Substring(0, maxLength);
            text += "...";
        }

        return text;
    }

    /// <summary>
    /// Does nothing until InitText has bound rows.
    /// </summary>
    public void ClearLeaderboard()
    {
        if (LeaderboardEntriesList != null)
        {
            foreach (var x in LeaderboardEntriesList)
            {
                x.ClearText();
            }
        }
    }

    /// <summary>
    /// Dropping the cache as well as clearing the rows makes the next RefreshBoard download again.
    /// </summary>
    public void ResetLeaderboard()
    {
        m_EntryCache = null;
        ClearLeaderboard();
    }

    /// <summary>
    /// These are passed to Platform as static callbacks. They look up the instance without spawning
    /// one, so a result that arrives when no updater exists is dropped.
    /// </summary>
    static void OnScoresDownloadFailed(string error)
    {
        Debug.Log("Leaderboard download failed: " + error);
        if (Instance(false))
        {
            Instance().SetStatusString("error retrieving leaderboard: \n" + error);
        }
    }

    static void OnScoresDownloaded(LeaderboardTypes.LeaderboardEntry[] entries, string forLeaderboard, LeaderboardTypes.LeaderboardFilter forFilter)
    {
        if (Instance(false))
        {
            Instance().OnScoresDownloaded_Internal(entries, forLeaderboard, forFilter);
        }
    }
    /// <summary>
    /// A reply can arrive after the user has switched leaderboard or filter, so entries are drawn
    /// only when both still match the request; stale replies are only logged. A matching reply also
    /// forces a fresh rank, best-score and count download for that board.
    /// </summary>
    void OnScoresDownloaded_Internal(LeaderboardTypes.LeaderboardEntry[] entries, string forLeaderboard, LeaderboardTypes.LeaderboardFilter forFilter)
    {
        // We might not care about this particular leaderboard
        if (forLeaderboard == LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard] && forFilter == m_CurrentFilter)
        {
            UpdateLeaderboardFromEntries(entries);
            UpdateRankAndLeaderboardCountInfo(forLeaderboard, true);
        }
        else
        {
            if (Debug.isDebugBuild)
            {
                Debug.Log(string.Format("Ignoring leaderboard entries for {0} ({1}) that don't belong to current leaderboard: {2}({3}).", forLeaderboard, forFilter, m_eCurrentLeaderboard, m_CurrentFilter));
            }
        }
    }

    /// <summary>
    /// Needs LeaderboardsOfflineText bound by InitText. Null or empty entries clear every row and
    /// drop the cache. Otherwise the cache is stamped with the current leaderboard and filter,
    /// which OnScoresDownloaded_Internal has already checked against the reply.
    /// </summary>
    void UpdateLeaderboardFromEntries(LeaderboardTypes.LeaderboardEntry[] entries)
    {
        LeaderboardsOfflineText.text = "";

        if (entries == null || entries.Length == 0)
        {
            SetStatusString("No results to display.");
            m_EntryCache = null;
            ClearLeaderboard();
        }
        else
        {
            SetStatusString(null);
            if (m_EntryCache == null)
            {
                m_EntryCache = new LeaderboardEntryCache();
            }

            m_EntryCache.filterType = m_CurrentFilter;
            m_EntryCache.forLeaderboard = LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard];
            m_EntryCache.m_Entries = entries;

            // Show that many entries, or as many as available, whichever is less.
            int numEntriesToDisplay = Math.Min(NUM_ENTRIES, m_EntryCache.m_Entries.Length);

            int fastestTime = PLACEHOLDER_TIME;
            fastestTime = UpdateLeaderboardUI(numEntriesToDisplay, fastestTime);
        }
    }

    /// <summary>
    /// Appends a rank text from CalculateLeaderboardPercentile to the row whose name equals the
    /// platform user name, unless that row's entry is rank 1. It does nothing unless the bound row
    /// count equals the entry count, which with NUM_ENTRIES rows means exactly 10 downloaded
    /// entries. A row with no name text throws.
    /// </summary>
    private void UpdatePlayerRankForCurrentLeaderboardUI()
    {
        if (m_EntryCache == null || m_EntryCache.m_Entries == null || m_EntryCache.m_Entries.Length == 0 || LeaderboardEntriesList == null || LeaderboardEntriesList.Count != m_EntryCache.m_Entries.Length)
        {
            return;
        }

        for (int entryIDX = 0; entryIDX < m_EntryCache.m_Entries.Length; entryIDX++)
        {

            if (LeaderboardEntriesList[entryIDX].Name != null && LeaderboardEntriesList[entryIDX].Name.text != null)
            {
                if (LeaderboardEntriesList[entryIDX].Name.text == Platform.Get().GetUserName() && m_EntryCache.m_Entries[entryIDX].rank != 1)
                {
                    LeaderboardEntriesList[entryIDX].Name.text += CalculateLeaderboardPercentile.GetRankText(GetRank(GetCurrentLeaderboard()), GetLeaderboardCount(GetCurrentLeaderboard()), false);
                }
            }
            else
            {
                throw new Exception("LeaderboardEntriesList[index].Name.text is null");
            }
        }
    }


    /// <summary>
    /// Only the AroundUser view is handled here, since its rows need not start with the leader; the
    /// other filters get their gaps in UpdateLeaderboardUI. bestScoreInt is the first Global
    /// entry's score, lowered to the first row's score when that row is rank 1. Scores are divided
    /// by 1000 before formatting: with a best of 61250, a row at 62000 gets "+" and the formatted
    /// 0.75. Rows equal to the best or at DNF_TIME get no gap.
    /// </summary>
    private void UpdateGapTimesForLeaderboardUI(int bestScoreInt)
    {
        if (m_EntryCache == null || m_EntryCache.m_Entries == null || m_EntryCache.m_Entries.Length == 0 || LeaderboardEntriesList[0] == null || LeaderboardEntriesList[0].StageTimeGap == null)
        {
            return;
        }

        if (m_CurrentFilter == LeaderboardTypes.LeaderboardFilter.AroundUser)
        {
            if (m_EntryCache.m_Entries[0].rank == 1)
            {
                bestScoreInt = Mathf.Min(bestScoreInt, m_EntryCache.m_Entries[0].score);
            }

            for (int entryIDX = 0; entryIDX < m_EntryCache.m_Entries.Length && entryIDX < LeaderboardEntriesList.Count; entryIDX++)
            {
                if (m_EntryCache.m_Entries[entryIDX].score == bestScoreInt || m_EntryCache.m_Entries[entryIDX].score == StageTimerManager.DNF_TIME)
                {
                    LeaderboardEntriesList[entryIDX].StageTimeGap.text = "";
                }
                else
                {
                    LeaderboardEntriesList[entryIDX].StageTimeGap.text = "+" + TimeFormatter.GetFormattedTimeString((m_EntryCache.m_Entries[entryIDX].score - bestScoreInt) / 1000f);
                }
            }
        }
    }

    /// <summary>
    /// Draws the first numEntriesToDisplay cached entries into the bound rows and returns the
    /// fastest score seen. In each entry, scoreDetails[0] selects the flag sprite and
    /// scoreDetails[1] the car index.
    /// </summary>
    private int UpdateLeaderboardUI(int numEntriesToDisplay, int fastestTime)
    {
        for (int i = 0; i < numEntriesToDisplay; i++)
        {
            LeaderboardTypes.LeaderboardEntry entry = m_EntryCache.m_Entries[i];

            if (entry.Equals(null) || LeaderboardEntriesList == null)
            {
                print("NULL ERROR");
                break;
            }

            // The "#,#" format groups thousands with the current culture's separator, e.g. rank
            // 12345 becomes 12,345.
            LeaderboardEntriesList[i].Rank.text = LimitTextLength(entry.rank.ToString("#,#"), 12);

            LeaderboardEntriesList[i].Country.enabled = true;
            LeaderboardEntriesList[i].Country.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + CountryCodes.GetValue(entry.scoreDetails[0]));
            LeaderboardEntriesList[i].Name.text = LimitTextLength(entry.platformUserName, 22);


            // In daily and weekly modes every row shows the car selected in that mode's season
            // data, and the car text is left unchanged when none is selected. Other modes look the
            // car up from the leaderboard name.
            if (GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY || GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
            {
                if (GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar != null)
                {
                    LeaderboardEntriesList[i].Car.text = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name;
                }
            }
            else
            {
                LeaderboardEntriesList[i].Car.text = ParseCarClassFromLeaderboard(LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard], entry.scoreDetails[1]);
            }

            String stageTimeTextString = "";
            // A score of 0 shows as "error" and DNF_TIME as "retired". Any other score is divided
            // by 1000 and formatted.
            if (entry.score == 0)
            {
                LeaderboardEntriesList[i].StageTime.text = "error";
            }
            else if (entry.score == StageTimerManager.DNF_TIME)
            {
                LeaderboardEntriesList[i].StageTime.text = "retired";
            }
            else
            {
                stageTimeTextString = TimeFormatter.GetFormattedTimeString(entry.score / 1000f);
                LeaderboardEntriesList[i].StageTime.text = stageTimeTextString;
            }

            // Find the gap from the fastest time
            if (m_CurrentFilter != LeaderboardTypes.LeaderboardFilter.AroundUser)
            {
                // Outside AroundUser, the gap is measured from the smallest score seen so far in
                // this pass, and the PLACEHOLDER_TIME check lets the first row set it. For
                // example, scores 60000 then 61500 give no gap, then "+" with the formatted 1.5.
                if (entry.score < fastestTime || fastestTime == PLACEHOLDER_TIME)
                {
                    fastestTime = entry.score;
                }

                if (entry.score == fastestTime || entry.score == StageTimerManager.DNF_TIME)
                {
                    LeaderboardEntriesList[i].StageTimeGap.text = "";
                }
                else
                {
                    LeaderboardEntriesList[i].StageTimeGap.text = "+" + TimeFormatter.GetFormattedTimeString((entry.score - fastestTime) / 1000f);
                }
            }
        }

        return fastestTime;
    }

    /// <summary>
    /// Recovers a car name from the class suffix of a name built by LeaderboardStringBuilder.
    /// Normally the text after the last underscore is the class, so ..._Dry_60s gives 60s. Bonus
    /// class names contain their own underscore, so for names containing "Bonus" the cut starts
    /// five characters before that underscore: ..._Dry_Bonus_Vans gives Bonus_Vans. An index past
    /// the end of the matching CarManager list yields "unknown car". A name with no underscore or
    /// an unmatched class throws.
    /// </summary>
    string ParseCarClassFromLeaderboard(string leaderboardString, int indexOfCar)
    {
        string carClass = "";
        string carName = "";
        Int32 lastUnderscorePos = leaderboardString.LastIndexOf('_');

        if (leaderboardString.Contains("Bonus"))
        {
            carClass = leaderboardString.Substring(lastUnderscorePos - "Bonus".Length);
        }
        else if (lastUnderscorePos != -1)
        {
            carClass = leaderboardString.Substring(lastUnderscorePos + 1);
        }

        switch (carClass)
        {
            case LeaderboardStringBuilder.SIXTIES:
                if (indexOfCar < CarManager.SixtiesCarList.Count)
                    carName = CarManager.SixtiesCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.SEVENTIES:
                if (indexOfCar < CarManager.SeventiesCarList.Count)
                    carName = CarManager.SeventiesCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.EIGHTIES:
                if (indexOfCar < CarManager.EightiesCarList.Count)
                    carName = CarManager.EightiesCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.GROUP_B:
                if (indexOfCar < CarManager.GroupBCarList.Count)
                    carName = CarManager.GroupBCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.GROUP_S:
                if (indexOfCar < CarManager.GroupSCarList.Count)
                    carName = CarManager.GroupSCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.GROUP_A:
                if (indexOfCar < CarManager.GroupACarList.Count)
                    carName = CarManager.GroupACarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.BONUS_VANS:
                if (indexOfCar < CarManager.BonusVanCarList.Count)
                    carName = CarManager.BonusVanCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.BONUS_PIAGGIO:
                if (indexOfCar < CarManager.BonusPiaggioCarList.Count)
                    carName = CarManager.BonusPiaggioCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.BONUS_DAKAR:
                if (indexOfCar < CarManager.BonusDakarCarList.Count)
                    carName = CarManager.BonusDakarCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            case LeaderboardStringBuilder.BONUS_LOGGING:
                if (indexOfCar < CarManager.BonusLoggingCarList.Count)
                    carName = CarManager.BonusLoggingCarList[indexOfCar].name;
                else
                    carName = "unknown car";
                break;

            default:
                throw new Exception("UNKNOWN CAR CLASS OR INDEX OUT OF RANGE: " + carClass + " - " + leaderboardString);
        }

        return carName;
    }

    /// <summary>
    /// Only a new best changes the board. The cache is dropped so the next RefreshBoard downloads,
    /// and an open screen is refreshed at once.
    /// </summary>
    public void OnScoreUploaded(bool newBestScore)
    {
        // Update leaderboard screen as appropriate
        if (newBestScore)
        {
            if (Debug.isDebugBuild)
            {
                Debug.Log("New score uploaded, refreshing rank/score data...");
            }
            SetScoreOutOfDate();
            if (LeaderboardScreenIsActive)
            {
                RefreshBoard(true);
            }
        }
    }

    public void OnGhostUploaded()
    {
        // Unity's overloaded equality makes this true when the component has been destroyed but
        // the reference is still used.
        if (this == null)
        {
            Debug.Log("OnGhostUploaded called on null LeaderoardScreenUpdator!");
            return;
        }

        Debug.Log("Ghost uploaded to leaderboard");

        GameMessageDisplay.AddMessage("Replay uploaded to Leaderboard.");

        SetScoreOutOfDate();
        if (LeaderboardScreenIsActive)
        {
            RefreshBoard(true);
        }
    }

    public void OnGhostUploadFailed(string error)
    {
        Debug.Log("Ghost upload failed:" + error);
    }

    /// <summary>
    /// Throws for a name not in k_LeaderboardNames. Otherwise it selects that board by index and
    /// downloads it.
    /// </summary>
    public void SetCurrentLeaderboardByName(string leaderboardEnum)
    {
        if (LeaderboardTypes.k_LeaderboardNames.Contains(leaderboardEnum))
        {
            m_eCurrentLeaderboard = LeaderboardTypes.k_LeaderboardNames.IndexOf(leaderboardEnum);
        }
        else
        {
            throw new Exception("LEADERBOARD ENUM IS NOT IN LeaderboardTypes.k_LeaderboardNames: " + leaderboardEnum);
        }
        StateChanged();
    }

    /// <summary>
    /// Index 0, 1 and 2 select AroundUser, Global and Friends. Any other index keeps the current
    /// filter but still downloads again. IncrementLeaderboardRequestType does the same without
    /// printing.
    /// </summary>
    public void DecrementLeaderboardRequestType(int index)
    {
        if (index == 0)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.AroundUser;
        }
        else if (index == 1)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.Global;
        }
        else if (index == 2)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.Friends;
        }
        print(m_CurrentFilter);
        StateChanged();
    }

    public void IncrementLeaderboardRequestType(int index)
    {
        if (index == 0)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.AroundUser;
        }
        else if (index == 1)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.Global;
        }
        else if (index == 2)
        {
            m_CurrentFilter = LeaderboardTypes.LeaderboardFilter.Friends;
        }
        StateChanged();
    }

    /// <summary>
    /// An entry has a replay when its replayDataID is non-zero. No cache or an index past the end
    /// gives false.
    /// </summary>
    public bool EntryHasReplay(int entryIndex)
    {
        return m_EntryCache != null && m_EntryCache.m_Entries.Length > entryIndex && m_EntryCache.m_Entries[entryIndex].replayDataID != 0ul;
    }

    /// <summary>
    /// Returns the platform user ID of the cached entry at index, or an empty string when there is
    /// no cache or the index is past the end.
    /// </summary>
    public string GetEntryForIndex(int index)
    {
        if (m_EntryCache != null && m_EntryCache.m_Entries.Length > index )
        {
            return m_EntryCache.m_Entries[index].platformUserID;
        }
        return "";
    }

    public bool CacheOutOfDate()
    {
        if (m_EntryCache == null || m_EntryCache.forLeaderboard != LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard] ||
            m_EntryCache.filterType != m_CurrentFilter)
        {
			return true;
        }
        return false;
    }

    public void SetScoreOutOfDate()
    {
        m_EntryCache = null;
    }

    /// <summary>
    /// Clears the rows and the cache, then starts a download for the current leaderboard and
    /// filter. Until the reply arrives, RefreshBoard will also download. The reply goes through
    /// OnScoresDownloaded or OnScoresDownloadFailed.
    /// </summary>
    public void StateChanged()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("Updating Leaderboard screen from platform download");
        }

        ClearLeaderboard();
        m_EntryCache = null;
        SetStatusString("loading...");

        Debug.Log(string.Format("LeaderboardScreenUpdater: Fetching scores: {0}({1})", LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard], m_CurrentFilter));

        Platform.Get().GetLeaderboardEntries(LeaderboardTypes.k_LeaderboardNames[m_eCurrentLeaderboard],
                                             m_CurrentFilter,
                                             OnScoresDownloaded,
                                             OnScoresDownloadFailed);
    }

    void SetStatusString(string status)
    {
    }

    /// <summary>
    /// Fetches the player's own entry (OnlyMe) and the top entry (Global) for forLeaderboard. The
    /// name must be in k_LeaderboardNames, since its index addresses the per-board arrays. Both
    /// requests share onScoresDownloaded, which tells them apart by filter and then requests the
    /// entry count. A count above zero triggers the rank suffix.
    /// </summary>
    public void UpdateRankAndLeaderboardCountInfo(string forLeaderboard, bool forceDownload = false)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("UpdateRankAndLeaderboardCountInfo. forceDownload: " + forceDownload);
        }

        int boardIDX = LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard);

        // Stores the count; the rank suffix is applied only when the board has entries.
        var onFetchedNumEntries = new PlatformAPISuccessWithResult<int>((int entries) =>
        {
            m_KnownCountPerLeaderboard[boardIDX] = entries;
            if (entries > 0)
                UpdatePlayerRankForCurrentLeaderboardUI();
        });

        PlatformAPIFailed failedCount = (string msg) => { };

        LeaderboardEntriesFetched onScoresDownloaded = null;

        onScoresDownloaded = new LeaderboardEntriesFetched((LeaderboardTypes.LeaderboardEntry[] entries, string forboard, LeaderboardTypes.LeaderboardFilter forFilter) =>
        {
            print("---onDownloadedScores---");

            // As a special case support a '0' response from the player-only query, just set the rank to 'no data' ('-99')
            if (entries.Length == 0 && LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard) == boardIDX && forFilter == LeaderboardTypes.LeaderboardFilter.OnlyMe)
            {
                // An empty OnlyMe reply means the player has no time here. The rank becomes
                // PLACEHOLDER_TIME, which is non-zero, so it is no longer treated as unknown.
                m_KnownPlayerRankPerLeaderboard[boardIDX] = PLACEHOLDER_TIME;
                Debug.Log("zero entries for player on current leaderboard");
            }

            if (entries.Length > 0 && LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard) == boardIDX && forFilter == LeaderboardTypes.LeaderboardFilter.OnlyMe)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.Log("Updated personal score and rank: " + entries[0].score + "," + entries[0].rank);
                }
                // The OnlyMe reply's first entry holds the player's own best score and rank.
                m_KnownBestPlayerScoresPerLeaderboard[boardIDX] = entries[0].score;
                m_KnownPlayerRankPerLeaderboard[boardIDX] = entries[0].rank;

                print(LeaderboardTypes.k_LeaderboardNames[boardIDX] + ": -----------Got rank: " + m_KnownPlayerRankPerLeaderboard[boardIDX]);
            }

            if (entries.Length > 0 && LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard) == boardIDX && forFilter == LeaderboardTypes.LeaderboardFilter.Global)
            {
                // The Global reply's first entry supplies the best global score, which also drives
                // the AroundUser gap times.
                m_KnownBestGlobalScoresPerLeaderboard[boardIDX] = entries[0].score;
                UpdateGapTimesForLeaderboardUI(entries[0].score);
            }

            // Every reply, including an empty one, goes on to request the entry count; a failure
            // of that request is ignored.
            Platform.Get().GetNumberOfEntriesInLeaderboard(forLeaderboard, onFetchedNumEntries, failedCount);
        });

        var failedRank = new PlatformAPIFailed((string error) =>
        {
            Debug.Log("Couldn't update rank from leaderboard: " + error);
            GameMessageDisplay.AddMessage("Couldn't update rank:\n" + error);
        });

        // A rank or count of 0 means unknown, so either one forces the OnlyMe request. The Global
        // request is made while the best global score is still 0. With forceDownload, both are
        // sent.
        if (forceDownload || m_KnownPlayerRankPerLeaderboard[boardIDX] == 0 || m_KnownCountPerLeaderboard[boardIDX] == 0)
        {
            Platform.Get().GetLeaderboardEntries(forLeaderboard,
                                                 LeaderboardTypes.LeaderboardFilter.OnlyMe,
                                                 onScoresDownloaded,
                                                 failedRank);
        }

        if (forceDownload || m_KnownBestGlobalScoresPerLeaderboard[boardIDX] == 0)
        {
            Platform.Get().GetLeaderboardEntries(forLeaderboard,
                                                 LeaderboardTypes.LeaderboardFilter.Global,
                                                 onScoresDownloaded,
                                                 failedRank);
        }
    }

    /// <summary>
    /// These getters read values last stored by UpdateRankAndLeaderboardCountInfo, which are 0 when
    /// unknown. A name missing from k_LeaderboardNames gives index -1 and throws.
    /// </summary>
    public int GetRank(string forLeaderboard)
    {
        return m_KnownPlayerRankPerLeaderboard[LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard)];
    }

    /// <summary>
    /// Resetting the rank to 0 makes the next UpdateRankAndLeaderboardCountInfo request the
    /// player's entry again.
    /// </summary>
    public void ClearRank(string forLeaderboard)
    {
        m_KnownPlayerRankPerLeaderboard[LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard)] = 0;
    }

    public int GetBestPlayerScore(string forLeaderboard)
    {
        return m_KnownBestPlayerScoresPerLeaderboard[LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard)];
    }

    public int GetBestGlobalScore(string forLeaderboard)
    {
        return m_KnownBestGlobalScoresPerLeaderboard[LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard)];
    }

    public int GetLeaderboardCount(string forLeaderboard)
    {
        return m_KnownCountPerLeaderboard[LeaderboardTypes.k_LeaderboardNames.IndexOf(forLeaderboard)];
    }
}
