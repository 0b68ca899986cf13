/*
 * Runs an online event screen: it downloads the event file, finds the player's rank on the event
 * leaderboard, then shows either an unavailable message or the play and leaderboard buttons with a
 * live countdown. Init resets state and starts the DoStuff coroutine, which waits on
 * DownloadEventFile and, if the event is reachable, registers the boards and sets WaitForRank.
 * Update then polls the rank each frame until it arrives or ten seconds pass, and OnRankDownloaded
 * sets challengeStatus and starts the UI fade. Afterwards Update recomputes the time left each
 * frame and refreshes the whole event once it expires. A subclass must set URL, eventType and
 * NumberOfStages before calling the base Init, as WeeklyEvent does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using I2.Loc;
using UnityEngine.EventSystems;
public class OnlineEvent : MonoBehaviour
{
    //UNITY FIELDS
    public Text StageInfo;           //"HUMBERT'S RUN     •     RAIN     •     SUBARU IMPREZA WRC '03"
    public Text TimeLeftText;        //Displays Time left eg. 4 hours 5 minutes
    public Text Rank;                //"#Rank / Leaderboard count"
    public Text NumEntries;
    public Text BeginButtonText;     //BEGIN or RESUME
    public Image TimeLeftImage;
    public Button PlayButton;        //BEGIN or RESUME
    public Button LeaderboardButton; //LEADERBOARD
    public CanvasGroup TimeLeftGroup;       //bottom text Time left, and fill up Sprite
    public CanvasGroup LoadingImageGroup;  //whole settings page fades in after this is invisible.
    public CanvasGroup ButtonsGroup;        //Play and leaderboard are in here
    public CanvasGroup StageInfoGroup;
    public CanvasGroup RankGroup;           //the whole screen with your rank/leadeboard count

    //PRIVATE FIELDS:
    int TimeLeftTicks;      //expiry - current date in UTC
    int ExpiryTimeTicks;    //set from the JSON file
    bool isDailyEventOnline = false;
    bool HasInitialized = false;
    ChallengeStatus challengeStatus = ChallengeStatus.UNKNOWN;

    //PROTECED FIELDS
    protected string URL;
    protected DailyEventJSONFields eventFields; //class defined in separate file
    protected EventType eventType = EventType.UNKNOWN;
    protected bool WaitForRank = false;
    bool IsActive = false;

    //DEBUG:
    public Text DebugInfo;  //seed, expiry, leaderboard and stage info

    /// <summary>
    /// Update and UpdateUIForChallengeStatus both switch on this; UNKNOWN lasts while loading and
    /// makes the loading image pulse.
    /// </summary>
    enum ChallengeStatus {
        UNKNOWN,
        ONLINE,
        ONLINE_ALREADY_PLAYED,
        OFFLINE
    }

    /// <summary>
    /// Chooses how board names are built and how the countdown is formatted; MONTHLY reuses the
    /// weekly countdown format.
    /// </summary>
    protected enum EventType {
        UNKNOWN,
        DAILY,
        WEEKLY,
        MONTHLY
    }

    /// <summary>
    /// Stays 0 until the leaderboard reports a rank, which is how Update tells that no answer has
    /// arrived yet.
    /// </summary>
    private int rank;
    private float currentWaitTime;
    /// <summary>
    /// Seconds, because Update adds Time.deltaTime to currentWaitTime and compares the sum against
    /// this.
    /// </summary>
    private float maxWaitTime = 10;
    private bool DownloadingTimedOut;

    [HideInInspector]
    public int NumberOfStages;
    /// <summary>
    /// Cached result of GetLeaderboardNames; null or empty means it must be built again from
    /// eventFields.
    /// </summary>
    List<string> leaderboardStrings;

    public virtual void Init()
    {
        HasInitialized = true;
        // ResetFields puts status back to UNKNOWN, so Update pulses the loading image until the
        // download finishes.
        ResetFields();
        RefreshEvent();
        LeaderboardScreenUpdater.Instance().ChangeTextToLeaderboardScreen();
        Rank.text = "";
        IsActive = true;
        currentWaitTime = 0;
        DownloadingTimedOut = false;
        // An empty list counts as not built, so the names are built on first use, after
        // ProcessJson has filled eventFields.
        leaderboardStrings = new List<string>();
    }

    private void ResetFields() {
        challengeStatus = ChallengeStatus.UNKNOWN;
        TimeLeftTicks = 0;
        ExpiryTimeTicks = 0;
        TimeLeftImage.fillAmount = 0;
    }

    #region coroutines

    private void RefreshEvent() {
        ResetFields();
        StartCoroutine(DoStuff());
    }

    /// <summary>
    /// Hides the buttons and zeroes every group's alpha first, so nothing stale shows while
    /// loading. If the event is offline the UI is shown at once; otherwise it is shown later, when
    /// Update sees the rank and calls OnRankDownloaded.
    /// </summary>
    IEnumerator DoStuff() {
        PlayButton.gameObject.SetActive(false);
        LeaderboardButton.gameObject.SetActive(false);
        RankGroup.alpha = TimeLeftGroup.alpha = ButtonsGroup.alpha = StageInfoGroup.alpha = 0;

        yield return StartCoroutine(DownloadEventFile());

        if (challengeStatus != ChallengeStatus.OFFLINE)
            CheckLeaderboardEntryExists();
        else
            yield return StartCoroutine(UpdateUIForChallengeStatus());
    }

    //Sets up the Season Data for the Daily Event.
    //The Leaderboard exists online if Leaderboard rank is not 0, and not -99
    IEnumerator DownloadEventFile() {
        UnityWebRequest www = UnityWebRequest.Get(URL);
        print("SendWebRequest");
        yield return www.SendWebRequest();
        print("done SendWebRequest");
        // Reachability is judged only by the absence of an error string; the check below also
        // catches network and HTTP errors.
        isDailyEventOnline = www.error == null;

        //if fails, quit
        if (www.isNetworkError || www.isHttpError || !isDailyEventOnline) {
            // OFFLINE makes DoStuff skip the leaderboard step and makes Update stop all per-frame
            // work.
            challengeStatus = ChallengeStatus.OFFLINE;
            Debug.Log("ERROR: " + www.error);
        }

        //we have a valid Daily Event file, process it.
        if (isDailyEventOnline)
            ProcessJson(www.downloadHandler.text);
    }
    #endregion

    ///<summary>
    ///  Checks if the Leaderboard with name 'leaderboardString' exists, registers it if it doesn't and 
    ///   waits until the we get the user's rank
    ///</summary>
    public virtual void CheckLeaderboardEntryExists() {
        // From here Update polls the rank every frame.
        WaitForRank = true;
        print("RegisterNewLeaderboard");
        // Registers every board for the event, one for daily or one per stage for weekly.
        LeaderboardTypes.RegisterNewLeaderboard(GetLeaderboardNames());
        LeaderboardScreenUpdater.Instance().RefreshLeaderboardCounts();
        print("Setting current leaderboard");
        // The last name is treated as the current board here and everywhere else in this class;
        // for a weekly event that is the last stage's board.
        LeaderboardScreenUpdater.Instance().SetCurrentLeaderboardByName(GetLeaderboardNames()[GetLeaderboardNames().Count - 1]);
    }

    /// <summary>
    /// Builds the names once and caches them. Daily uses the leaderboard field as is; weekly
    /// appends a 1-based stage suffix, so leaderboard "wk" with 4 stages gives wk_1, wk_2, wk_3,
    /// wk_4. UNKNOWN and MONTHLY throw. It reads eventFields, so it must not run before
    /// ProcessJson.
    /// </summary>
    public virtual List<string> GetLeaderboardNames() {
        if (leaderboardStrings == null || leaderboardStrings.Count == 0) {
            leaderboardStrings = new List<string>();
            if (eventType == EventType.DAILY) {
                leaderboardStrings.Add(eventFields.leaderboard);
            }
            else if (eventType == EventType.WEEKLY) {
                for (int i = 0; i < NumberOfStages; i++)
                    leaderboardStrings.Add(eventFields.leaderboard + "_" + (i + 1));
            }
            else
                throw new System.NotImplementedException("do monthly stuff here");
        }
        return leaderboardStrings;
    }

    /// <summary> This is called when the WaitForRank below has finished waiting. WaitForRank is set to true only if there is a valid Daily Event</summary>
    void OnRankDownloaded() {
        // A rank of -99 means the player has no entry on the board yet, so the event can still be
        // played.
        if (rank == -99 && !DownloadingTimedOut) {
            print("Daily Challenge is Online");
            challengeStatus = ChallengeStatus.ONLINE;    //challenge is online, has not been played
        }
        else if (!DownloadingTimedOut) { 
            print("Daily Challenge is Online but already played");
            challengeStatus = ChallengeStatus.ONLINE_ALREADY_PLAYED; //challenge is online, already played
            Rank.text = string.Empty;
            Rank.text += CalculateLeaderboardPercentile.GetRankText(rank,
                LeaderboardScreenUpdater.Instance().GetLeaderboardCount(GetLeaderboardNames()[GetLeaderboardNames().Count - 1]));

            Debug.Log("RANK " + rank);
            Debug.Log("Leaderboard Entry Count " + LeaderboardScreenUpdater.Instance().GetLeaderboardCount(GetLeaderboardNames()[GetLeaderboardNames().Count - 1]));
        }

        else if (DownloadingTimedOut) {
            print("Downloading Rank timed out, making Daily Challenge offline");
            challengeStatus = ChallengeStatus.OFFLINE;
        }
        // The status is set before the fade starts, so Update no longer drives the loading image's
        // alpha during it.
        StartCoroutine(UpdateUIForChallengeStatus());
    }

    IEnumerator UpdateUIForChallengeStatus() {
        // Fades the loading image out over one second and waits that second before revealing the
        // rest of the screen.
        LeanTween.alphaCanvas(LoadingImageGroup, 0, 1).setEaseInSine();
        yield return new WaitForSeconds(1);

        switch (challengeStatus) {
            case ChallengeStatus.OFFLINE:
                TimeLeftText.text = "DAILY EVENT IS UNAVAILABLE";
                TimeLeftImage.fillAmount = 0;
                LeanTween.alphaCanvas(TimeLeftGroup, 1, 1).setEaseOutSine();
                break;
            case ChallengeStatus.ONLINE_ALREADY_PLAYED:
                PlayButton.gameObject.SetActive(false);
                LeaderboardButton.gameObject.SetActive(true);
                EventSystem.current.SetSelectedGameObject(LeaderboardButton.gameObject);
                LeanTween.alphaCanvas(RankGroup, 1, 1).setEaseOutSine();
                LeanTween.alphaCanvas(ButtonsGroup, 1, 1).setEaseOutSine();
                LeanTween.alphaCanvas(TimeLeftGroup, 1, 1).setEaseOutSine();
                // A duration of 0 makes the stage info appear at once rather than fade.
                LeanTween.alphaCanvas(StageInfoGroup, 1, 0).setEaseOutSine();
                GenerateStage();
                break;
            case ChallengeStatus.ONLINE:
                LeanTween.alphaCanvas(ButtonsGroup, 1, 1).setEaseOutSine();
                PlayButton.gameObject.SetActive(true);
                LeaderboardButton.gameObject.SetActive(true);
                EventSystem.current.SetSelectedGameObject(PlayButton.gameObject);
                LeanTween.alphaCanvas(ButtonsGroup, 1, 1).setEaseOutSine();
                LeanTween.alphaCanvas(TimeLeftGroup, 1, 1).setEaseOutSine();
                LeanTween.alphaCanvas(StageInfoGroup, 1, 1).setEaseOutSine();
                // Both online states call GenerateStage, so a subclass can build or resume the
                // event's stages once the status is known.
                GenerateStage();
                // Daily always shows begin; weekly shows resume only when its save file exists.
                // Any other game mode throws.
                if (GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY)
                    BeginButtonText.text = ScriptLocalization.begin.ToLower();
                else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY && SaveManager.DoesSaveFileExist(SaveManager.GetWeeklyFilePath()))
                    BeginButtonText.text = ScriptLocalization.Resume.ToLower();
                else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
                    BeginButtonText.text = ScriptLocalization.begin.ToLower();
                else
                    throw new System.NotImplementedException("TODOS: another gamemode here");
                break;
            default:
                print("shit went wrong");
                break;
        }
    }

    private void ProcessJson(string jsonString) {
        eventFields = JsonUtility.FromJson<DailyEventJSONFields>(jsonString);
        // The board names are built again from the new event's fields.
        leaderboardStrings = null;
        // Expiry is in Unix seconds, compared each frame with the current UTC time in
        // UpdateTimeLeft.
        ExpiryTimeTicks = eventFields.expiry;
        ShowDebugInfo();
    }

    /// <summary>
    /// Overwrites DebugInfo; WeeklyEvent later appends its stage and car details to this text.
    /// </summary>
    private void ShowDebugInfo() {
        print("-----------------------------------------");
        print("JSON FIELDS FROM DAILY EVENT:");
        print("SEED " + eventFields.seed);
        print("EXPIRY " + eventFields.expiry);
        print("LEADERBOARD " + eventFields.leaderboard);
        print("-----------------------------------------");

        //DEBUG INFO
        DebugInfo.text = "";
        DebugInfo.text += "SEED | " + eventFields.seed + "\r\n";
        DebugInfo.text += "EXPIRY | " + eventFields.expiry + "\r\n";
        DebugInfo.text += "LEADERBOARD | " + eventFields.leaderboard;
    }

    /// <summary>
    /// Does nothing until Init has run and while ResetDataOnCancel has made the screen inactive.
    /// </summary>
    private void Update() {
        //wait for everything to be initialized
        if (HasInitialized == false)
            return;
        if (IsActive == false)
            return;

        //wait for the Leaderboard Rank:
        if (WaitForRank) {
            rank = LeaderboardScreenUpdater.Instance().GetRank(
                GetLeaderboardNames()[GetLeaderboardNames().Count - 1]);  //keep checking if the leadeboard has any entries

            currentWaitTime += Time.deltaTime;
            if (currentWaitTime > maxWaitTime) {
                // After maxWaitTime seconds of polling, the wait ends as timed out and
                // OnRankDownloaded marks the event offline.
                DownloadingTimedOut = true;
            }

            if (rank != 0 || DownloadingTimedOut)  //0 because thats what we initialize the rank to
            {
                // Clearing the flag before the callback makes OnRankDownloaded run only once per
                // wait.
                WaitForRank = false;
                OnRankDownloaded();
            }
        }

        //UPDATE UI
        switch (challengeStatus) {
            case ChallengeStatus.ONLINE_ALREADY_PLAYED:
                UpdateTimeLeft();
                UpdateTimeUI();
                break;
            case ChallengeStatus.ONLINE:
                UpdateTimeLeft();
                UpdateTimeUI();
                break;
            case ChallengeStatus.UNKNOWN:
                // PingPong sweeps the alpha from 0 up to 1 and back every two seconds while the
                // status is unknown.
                LoadingImageGroup.alpha = Mathf.PingPong(Time.time, 1);
                break;
            case ChallengeStatus.OFFLINE:
                break;
            default:
                print("shit went wrong");
                break;
        }
    }

    private void UpdateTimeLeft() {
        var now = System.DateTime.UtcNow;
        // Whole seconds since 1970-01-01, the same scale as the expiry read from the JSON.
        var unixTicks = (int)(now.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds;
        TimeLeftTicks = ExpiryTimeTicks - unixTicks;

        if (TimeLeftTicks <= 0) {
            // ResetFields inside the refresh sets the status to UNKNOWN, so the next frames stop
            // calling this method instead of refreshing again every frame.
            RefreshEvent();
            return;
        }

        // Fraction of the event window still left, with seed used as the window's start: expiry
        // 1000, seed 400 and now 700 give 300 / 600 = 0.5.
        TimeLeftImage.fillAmount = TimeLeftTicks / (float)(ExpiryTimeTicks - eventFields.seed);
    }

    private void UpdateTimeUI() {
        switch (eventType) {
            case EventType.DAILY:
                UpdateTimeLeftUIDaily();
                break;
            case EventType.WEEKLY:
                UpdateTimeLeftUIWeekly();
                break;
            case EventType.MONTHLY:
                UpdateTimeLeftUIWeekly();
                break;
            default:
                Debug.LogError("unknown online event type");
                break;
        }
    }

    private void UpdateTimeLeftUIDaily() {
        // The remaining seconds become a time after the epoch; HH:mm:ss then shows only the part
        // past whole days, e.g. 3725 s shows 01:02:05.
        var timeSpan = UnixTimeStampToDateTime(TimeLeftTicks);
        TimeLeftText.text = timeSpan.ToString("HH:mm:ss");
        TimeLeftImage.fillAmount = TimeLeftTicks / (float)(ExpiryTimeTicks - eventFields.seed);
    }

    /// <summary>
    /// The days left are the whole days from the epoch to the epoch plus the remaining seconds (the
    /// day of the year less one), e.g. 2 d 3 h shows as "2 days 03:00:00".
    /// </summary>
    private void UpdateTimeLeftUIWeekly() {
        var timeSpan = UnixTimeStampToDateTime(TimeLeftTicks);
        // Exactly one whole day left gives the singular " day ".
        string dayOrDays = timeSpan.DayOfYear - 1 == 1 ? " day " : " days ";
        TimeLeftText.text = (timeSpan.DayOfYear - 1) + dayOrDays;
        TimeLeftText.text += timeSpan.ToString("HH:mm:ss");
        TimeLeftImage.fillAmount = TimeLeftTicks / (float)(ExpiryTimeTicks - eventFields.seed);
    }

    /// <summary>
    /// Used on durations as well as timestamps: a value of N seconds gives the epoch plus N
    /// seconds, in UTC.
    /// </summary>
    System.DateTime UnixTimeStampToDateTime(long unixTimeStamp) {
        // Unix timestamp is seconds past epoch
        System.DateTime dtDateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToUniversalTime();
        return dtDateTime;
    }

    /// <summary>
    /// Adds the date's ticks to the epoch's and returns the sum, e.g. a date of T ticks yields the
    /// epoch's ticks plus T.
    /// </summary>
    long ConvertUnixTimeToUnityTime(System.DateTime date) {
        System.DateTime baseDate = new System.DateTime(1970, 1, 1);
        baseDate = baseDate.AddTicks(date.Ticks);
        return baseDate.Ticks;
    }

    System.DateTime ConvertTicksToDateTime(long ticks) {
        return new System.DateTime(ticks);
    }

    /// <summary>
    /// Ignored after ResetDataOnCancel has cleared IsActive. A weekly event resumes through
    /// LoadNextStage when its save file exists and starts at the first stage otherwise; any other
    /// mode throws.
    /// </summary>
    public void BeginEvent() {
        if (IsActive) {
            switch (GameModeManager.GameMode) {
            case GameModeManager.GAME_MODES.DAILY:
                GameModeManager.RallyManager.LoadFirstStage();
                break;
            case GameModeManager.GAME_MODES.WEEKLY:
                    if (SaveManager.DoesSaveFileExist(SaveManager.GetWeeklyFilePath())) {
                        print("RallyManager.LoadNextStage() for Weekly Event");
                        GameModeManager.RallyManager.LoadNextStage(true, false);
                    }
                    else {
                        print("RallyManager.LoadFirstStage() for Weekly Event");
                        GameModeManager.RallyManager.LoadFirstStage();
                    }
                break;
                default:
                    throw new System.NotImplementedException("TODO: BeginEvent()");
                }

            // The rank is cleared on the same last board that Update polls.
            LeaderboardScreenUpdater.Instance().ClearRank(GetLeaderboardNames()[GetLeaderboardNames().Count - 1]);      //reset the thing for next time
        }
    }

    public void ResetDataOnCancel() {
        print("Resetting RallyData for current game mode when exiting Daily Event mode Config");
        GameModeManager.GetRallyDataCurrentGameMode().ResetRallyData();
        // Stops Update and makes BeginEvent ignore calls until Init runs again.
        IsActive = false;
    }

    /// <summary>
    /// Empty hook; WeeklyEvent overrides it to fill the stage info text.
    /// </summary>
    public virtual void UpdateInfo()
    {

    }

    /// <summary>
    /// Empty hook called once the event is online; WeeklyEvent overrides it to build or resume its
    /// rally.
    /// </summary>
    public virtual void GenerateStage() {

    }
}
