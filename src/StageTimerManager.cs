/*
 * Keeps the running stage time in seconds as an ObscuredFloat, adds to it each frame only while
 * the shared event status is UNDERWAY, and mirrors it onto a HUD text. Penalties add seconds
 * directly. When the stage ends, OnStageOver turns the time into whole milliseconds and uploads it
 * through the platform leaderboard, or uploads DNF_TIME for an aborted run, with extra rules for
 * daily and weekly modes. A cheating detector started by Reset ends the stage as aborted, and
 * quitting during a daily or weekly run also uploads an aborted score.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using CodeStage.AntiCheat.Detectors;
using UnityEngine.UI;

public class StageTimerManager : MonoBehaviour {



    ObscuredFloat StageTime;
    Text TimeDisplay;
    Text TimePenalty;

    /// <summary>
    /// This value is uploaded in place of a measured score for aborted runs. It is already in the
    /// integer units the leaderboard receives, so it is not multiplied by 1000.
    /// </summary>
    public static readonly int DNF_TIME = 356400000;

    // Use this for initialization
    void Start () 
    {
        // Reset runs before the HUD texts are looked up. It zeroes StageTime and starts detection
        // with OnCheaterDetected as the callback.
        Reset();
        TimeDisplay = GameObject.Find("HUD/TimeHud/StageTime").GetComponent<Text>();
        TimeDisplay.text = StageTime.ToString("00:00.00");

        TimePenalty = GameObject.Find("HUD/Warnings/ResetCar/Text").GetComponent<Text>();

        ReplayManager.Instance();
    }

    /// <summary>
    /// Treats detected cheating as terminal damage so the aborted-score path runs, then stops the
    /// detector.
    /// </summary>
    void OnCheaterDetected()
    {
        print("-------CHEATER DETECTED, ABORTING STAGE--------");
        OnStageOver(true);
        ObscuredCheatingDetector.StopDetection();
    }

    public void Reset()
    {
        StageTime = 0;
        ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
    }

	// Update is called once per frame
	void Update () 
    {
        // Only WAITING_TO_BEGIN and UNDERWAY touch the display. In every other status, PAUSED
        // included, the clock is frozen and the text keeps its last value.
        switch (GameEntryPoint.EventManager.status)
        {
            case EventStatusEnums.EventStatus.INTRO_CINEMATIC:
            {
                break;
            }
            case EventStatusEnums.EventStatus.WAITING_TO_BEGIN:
            {
                TimeDisplay.text = TimeFormatter.GetFormattedTimeString(StageTime);
                break;
            }
            case EventStatusEnums.EventStatus.UNDERWAY:
            {
                // Adds the frame's scaled Time.deltaTime, so the clock follows Time.timeScale.
                StageTime = StageTime + Time.deltaTime;
                TimeDisplay.text = TimeFormatter.GetFormattedTimeString(StageTime);
                break;
            }
            case EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN:
            {
                break;
            }
            case EventStatusEnums.EventStatus.PAUSED:
            {
                break;
            }
            case EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION:
            {
                break;                
            }

            case EventStatusEnums.EventStatus.FINISHED:
            {                
                break;
            }
            case EventStatusEnums.EventStatus.FINISHED_SCREEN:
            {
                break;
            }
            case EventStatusEnums.EventStatus.REPLAY:
            {
                break;
            }
        }
    }

    /// <summary>
    /// Adds the seconds to StageTime whatever the status and shows them on the reset warning text.
    /// Example: 5 shows "+ 5s".
    /// </summary>
    public void AddTimePenalty(float timePenalty)
    {
        TimePenalty.text = "+ " + timePenalty + "s";
        Debug.Log("added time Penalty: " + timePenalty + "s");
        StageTime += timePenalty;
    }

    public string GetFormattedStageTimeString()
    {
        return TimeFormatter.GetFormattedTimeString(StageTime);
    }

    public float GetStageTimeSeconds()
    {
        return (float)StageTime;
    }

    /// <summary>
    /// Example: 83.4567 seconds becomes 83456, because the int cast drops the fraction instead of
    /// rounding.
    /// </summary>
    public int GetStageTimeMSInt()
    {
        return (int)((float)StageTime * 1000.0f);
    }

    /// <summary>
    /// Terminal damage takes the aborted path without passing endStageDebug on. A normal finish
    /// does pass endStageDebug on.
    /// </summary>
    public virtual void OnStageOver(bool isTerminalDamage, bool endStageDebug = false)
    {
        Debug.Log("-------------On Stage Over-------------");
        if (isTerminalDamage)
        {
            Debug.Log("-------------Terminal Damage-------------");
            UploadAbortedScoreToLeaderboard();
        }
        else
        {
            Debug.Log("-------------Normal Stage Finish-------------");
            UploadScoreToLeaderboard(false, endStageDebug);
        }
    }

    public void UploadAbortedScoreToLeaderboard(bool endStageDebug = false)
    {
        UploadScoreToLeaderboard(true, endStageDebug);
    }

    void UploadScoreToLeaderboard(bool isAbortedScore, bool endStageDebug)
    {
        // The player's country index and the selected car's index travel with the score. No ghost
        // data is attached.
        int[] characterStats = { CountryCodes.GetPlayerCountryIndex(), GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carNameIndex };
        byte[] ghostFile = null;

        string leaderboardName = LeaderboardStringBuilder.BuildLeaderboardString(
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Area,
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardStagePrefixString,
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().IsForwardStage,
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather,
            GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar,
            GameModeManager.GetSeasonDataCurrentGameMode().CarClass
        );

        if (endStageDebug)
        {
            // StageTime is in seconds, so 600000 becomes 600000000 in GetStageTimeMSInt below.
            StageTime = 600000;
        }

        // The score is taken before any branch below changes StageTime.
        int score = GetStageTimeMSInt();

        if(Debug.isDebugBuild)
        {
          Debug.Log("Submitting score to Leaderboard: " + GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardStagePrefixString + "--- Time: " + score + " car: " + characterStats[0]);
        }
        
        if(isAbortedScore)//if is aborted score, add the terminalTime as score
        {
            if(GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY)
            {
                Platform.Get().UploadScore(leaderboardName, DNF_TIME, characterStats, ghostFile, OnScoreUploaded, ScoreUploadFailed, OnGhostUploaded, OnGhostUploadFailed);           
                //we want daily to be just one fail and the leaderboard uploaded to be the same as we don't want people to have another chance at the stage
            }
            else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
            {
                //for weekly specifically, we are uploading to the "longest" stage which will prevent the player from gaining an advantage weekly and then NOT exporting beating a previous DNF score
                string weeklyLeaderboardName = GameModeManager.GetRallyDataCurrentGameMode().StageList[GameModeManager.GetRallyDataCurrentGameMode().StageList.Count - 1].LeaderboardString;
                // Uploads to the LeaderboardString of the last entry in StageList instead of
                // leaderboardName, so StageList must not be empty.
                Platform.Get().UploadScore(weeklyLeaderboardName, DNF_TIME, characterStats, ghostFile, OnScoreUploaded, ScoreUploadFailed, OnGhostUploaded, OnGhostUploadFailed);
            }
            else
            {                
                Platform.Get().UploadScore(leaderboardName, DNF_TIME, characterStats, ghostFile, OnScoreUploaded, ScoreUploadFailed, OnGhostUploaded, OnGhostUploadFailed);
                // Only this branch sets StageTime to DNF_TIME, and it does so after the upload
                // call.
                StageTime = DNF_TIME;
            }
        } else
        {
            int additiveScore = score;
            if (GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)//in weekly mode only, need to add all past times
            {
                //additive score is the total time to this point in ms ( by default is total time of this stage for forward stages)
                int curStageIndex = GameModeManager.GetSeasonDataCurrentGameMode().GetFirstRally().CurrentStageIndex;
                // Adds each earlier stage's time, in seconds from the first driver's first rally
                // result, converted to ms. Example: this stage at 65000 ms with earlier times 60.5
                // s and 70.25 s uploads 195750. The sum is clamped at Int32.MaxValue and stays
                // there, because every later check again reaches the limit.
                for (int i = 0; i < curStageIndex; i++)
                {
                    if (additiveScore + (GameModeManager.GetSeasonDataCurrentGameMode().DriverList[0].RallyResults[0].StageTimes[i] * 1000.0f) >= Int32.MaxValue)
                    {
                        additiveScore = Int32.MaxValue;//if we are already at the in32 max the rest dont really matter
                    }
                    else
                    {
                        additiveScore = additiveScore + (int)((GameModeManager.GetSeasonDataCurrentGameMode().DriverList[0].RallyResults[0].StageTimes[i] * 1000.0f));
                    }
                }
            }
            Platform.Get().UploadScore(leaderboardName, additiveScore, characterStats, ghostFile, OnScoreUploaded, ScoreUploadFailed, OnGhostUploaded, OnGhostUploadFailed);
        }
    }

    static void OnScoreUploaded(bool newBestScore)
    {
    }

    /// <summary>
    /// A failed upload is logged and shown to the player, with no retry.
    /// </summary>
    static void ScoreUploadFailed(string error)
    {
        Debug.LogWarning("Couldn't upload score. Error: " + error);
        GameMessageDisplay.AddMessage("Couldn't upload score:\n" + error);
    }

    void OnApplicationQuit()
    {
        // This depends only on the game mode, so it runs on quit whatever the event status is.
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY || GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
        {
            Debug.Log("Killing game while daily/weekly challenge in progress, uploading a large time");
            UploadAbortedScoreToLeaderboard();
        }
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
        {
            Debug.Log("Deleting the weekly save file");
            // The weekly save file is deleted after the aborted upload has been issued.
            SaveManager.DeleteSaveFile(SaveManager.GetWeeklyFilePath());
        }
    }

    static void OnGhostUploaded()
    {
    }

    static void OnGhostUploadFailed(string error)
    {
    }

    public virtual void SetPersonalBest()
    {
    }
}
