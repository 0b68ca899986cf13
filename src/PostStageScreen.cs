/*
 * The screen shown after a stage ends. Start hides buttons per game mode and sets the quit texts.
 * RefreshPlayerInformation fills the restart count, stage and rally ranks and the stage time.
 * UpdateMe keeps the leaderboard rank and best time current while the UpdateRank flag is set.
 * Continue clears that flag and either loads the next stage or uploads stats and returns to the
 * menu, by mode. OnTerminalDamage and RestartStage switch the Continue button off and back on, and
 * Retire saves progress for rally modes before leaving.
 */
using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PostStageScreen : StageScreen
{
    public Button ContinueButton;
    public Button RestartButton;
    public Button ReplayButton;
    public Button StageResultsButton;
    public Button RallyResultsButton;
    public Button QuitButton;
    public Button RetireButton;
    public Button LeaderboardButton;

    public Text RestartsLeft;
    public Text CurrentStageResult;
    public Text OverallRallyStanding;
    public Text LeaderboardStanding;
    public Text StageTime;
    public Text BestTime;
	public Text BestTimeSeconds;
    public Text QuitButtonText;
    public Text QuitPanelText;

    public Panel StageResultsPanel;
    public Panel LeaderboardsPanel;
    public Panel RestartStageConfirmation;

    /// <summary>
    /// Gates UpdateMe: Continue clears it so the leaderboard text stops refreshing while the next
    /// scene loads, and RestartStage sets it again.
    /// </summary>
    private bool UpdateRank = true;

    private void Start()
    {
        DisableButtonsPerGameMode();
        RefreshUIText();
    }

    /// <summary>
    /// Same quit wording as the pause screen, except weekly also gets the save-and-quit button
    /// label here.
    /// </summary>
    public void RefreshUIText()
    {
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
            GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM ||
        GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
            QuitButtonText.text = I2.Loc.ScriptLocalization.save_and_quit_to_menu.ToLower();
        else
            QuitButtonText.text = I2.Loc.ScriptLocalization.quit_to_menu.ToLower();

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            QuitPanelText.text = I2.Loc.ScriptLocalization.quit_career_warning.ToLower();
        }
        else
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY ||
            GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
        {
            QuitPanelText.text = I2.Loc.ScriptLocalization.dnf_confirmation.ToLower();
        }
        else
        {
            QuitPanelText.text = I2.Loc.ScriptLocalization.are_you_sure_.ToLower();
        }
    }

    public void RefreshPlayerInformation()
    {
        //Restarts Left
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            RestartsLeft.text = "(" + GameModeManager.GetSeasonDataCurrentGameMode().RestartsRemaining + ")";
            // Also refreshes the restart count shown on the pause screen so the two screens agree.
            GameEntryPoint.EventManager.pauseScreen.RefreshNumberOfRestartsLeft();
        }
        else
        {
            RestartsLeft.text = "";
        }
        //Current Stage Result
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
                    GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            // Stage and overall ranks come from the season's driver list at the rally's current
            // stage index; other modes hide the restart button's count label instead.
            CurrentStageResult.text = "" + DriverManager.GetPlayerCurrentStageRank
                                    (GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex,
                                    GameModeManager.GetSeasonDataCurrentGameMode().DriverList);

            OverallRallyStanding.text = "" + DriverManager.GetPlayerRallyOverallRank
                                    (DriverManager.CalculateRallyStandings
                                     (GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex,
                                      GameModeManager.GetSeasonDataCurrentGameMode().DriverList, false));
        }
        else
        {
            RestartButton.transform.Find("LabelTextRestartsLeft").gameObject.SetActive(false);
        }
        //Time
        StageTime.text = GameEntryPoint.EventManager.stageTimerManager.GetFormattedStageTimeString();
    }

    public void UpdateMe()
    {
        if (UpdateRank == false)
            return;

        // Runs only in a stage scene, outside freeroam, and once the stage is finished or being
        // replayed, which is when leaderboard data is read.
        if (SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            if (GameModeManager.GameMode != GameModeManager.GAME_MODES.FREEROAM)
            {
                if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.FINISHED ||
                    GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.FINISHED_SCREEN
                    || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.REPLAY
                    )
                {//this means the leaderboard populates every time it updates, rather than just at the end of the stage (which is when the character will be hidden).
                                                        int playerRank = LeaderboardScreenUpdater.Instance().GetRank(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString);
                    LeaderboardStanding.text = "";
                    LeaderboardStanding.text += CalculateLeaderboardPercentile.GetRankText(playerRank, LeaderboardScreenUpdater.Instance().GetLeaderboardCount(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString));

                    // The stored best score is divided by 1000 to compare with the stage time in
                    // seconds, e.g. 83500 becomes 83.5. A run equal to or faster than that shows
                    // its own time as the best.
                    float playerBestTime = LeaderboardScreenUpdater.Instance().GetBestPlayerScore(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString) / 1000F;
					if (GameEntryPoint.EventManager.stageTimerManager.GetStageTimeSeconds() <= playerBestTime)
					{
                        BestTime.text = GameEntryPoint.EventManager.stageTimerManager.GetFormattedStageTimeString();
                    }
					else
					{
                        BestTime.text = TimeFormatter.GetFormattedTimeString(playerBestTime);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing UpdateRank first stops UpdateMe from touching the leaderboard text while the stage
    /// changes.
    /// </summary>
    public void Continue()
    {
        UpdateRank = false;
        // The replay behind this screen rebuilds the dirt from the stage's start; the next stage gets the finish's.
        GameEntryPoint.EventManager.playerManager.dirtynessManager.SetCarDirtinessToEndOfStage();

        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.CUSTOM:
                GameModeManager.RallyManager.LoadNextStage(false, true);
                break;

            case GameModeManager.GAME_MODES.CAREER:
                GameModeManager.RallyManager.LoadNextStage(false, true);
                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:
                // Time attack and daily have a single stage, so they upload stats and return to
                // the menu.
                GameModeManager.RallyManager.UploadStats();
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                GameModeManager.RallyManager.UploadStats();
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                // Weekly moves on to its next stage; LoadNextStage uploads the stats.
                GameModeManager.RallyManager.LoadNextStage(false, true);
                break;

            default: throw new System.Exception("unknown game mode");

            // Freeroam is listed explicitly so it does nothing instead of reaching the default
            // throw.
            case GameModeManager.GAME_MODES.FREEROAM: break;
        }
    }

    /// <summary>
    /// Stage results and event results share StageResultsPanel; only the Update call decides which
    /// data it shows.
    /// </summary>
    public void ShowStageResults()
    {
        
        GameEntryPoint.StageResults.UpdateStageResults();
        GameEntryPoint.PanelManager.AddPanelAddToHistory(StageResultsPanel);
    }

    public void ShowEventResults()
    {
        GameEntryPoint.StageResults.UpdateEventResults();
        GameEntryPoint.PanelManager.AddPanelAddToHistory(StageResultsPanel);
    }

    /// <summary>
    /// Refreshes the leaderboard data before showing it and pushing its panel.
    /// </summary>
    public void ShowLeaderboardScreen()
    {
        LeaderboardScreenUpdater.Instance().RefreshBoard();
        GameEntryPoint.StageResults.ShowLeaderboardResults();
        GameEntryPoint.PanelManager.AddPanelAddToHistory(LeaderboardsPanel);
    }

    /// <summary>
    /// Career and custom ask for confirmation using the pause screen's warning text. They also
    /// re-enable Continue and restore its label and first selection, undoing OnTerminalDamage.
    /// Other modes restart at once, and the rank updates resume either way.
    /// </summary>
    public void RestartStage()
    {

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
            GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            GameEntryPoint.EventManager.pauseScreen.SetRestartConfirmationPanelText();
            GameEntryPoint.PanelManager.AddPanelAddToHistory(RestartStageConfirmation);
            ButtonUtilities.EnableButtonAndUpdateNavigation(ContinueButton);
            ContinueButton.GetComponentInChildren<Text>().text = I2.Loc.ScriptLocalization.Continue.ToLower();
            GetComponent<Panel>().FirstSelected = ContinueButton.gameObject;
        }
        else
        {
            Restart();
        }
        UpdateRank = true;
    }

    public override void Retire()
    {
        // Base retire runs first. Rally modes then record the stage as done by advancing the stage
        // index and saving before loading the menu.
        base.Retire();

        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.FREEROAM:
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.CUSTOM:
                // Career and custom tally points before advancing; weekly advances and saves
                // without updating points.
                GameModeManager.RallyManager.UpdatePoints();
                GameModeManager.GetRallyDataCurrentGameMode().IncrementCurrentStageIndex();
                GameModeManager.RallyManager.Save();
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.CAREER:
                GameModeManager.RallyManager.UpdatePoints();
                GameModeManager.GetRallyDataCurrentGameMode().IncrementCurrentStageIndex();
                GameModeManager.RallyManager.Save();
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:
                // Time attack and daily hide RetireButton in DisableButtonsPerGameMode, so this
                // path only logs.
                Debug.LogError("shouldn't be called");
                break;

            case GameModeManager.GAME_MODES.DAILY:
                Debug.LogError("shouldn't be called");
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                GameModeManager.GetRallyDataCurrentGameMode().IncrementCurrentStageIndex();
                GameModeManager.RallyManager.Save();
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            default: Debug.LogError("unknown game mode");
                break;
        }
    }

    public override void ViewReplay()
    {
        print("Viewing Replay");
        // Starts the replay of the stage just finished.
        ReplayManager.Instance().StartReplay(true);
    }

    /// <summary>
    /// In career and custom a wrecked car cannot go on: Continue is disabled and relabelled, and
    /// Restart becomes the first selection. RestartStage undoes this.
    /// </summary>
    public void OnTerminalDamage()
    {
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
            GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            ButtonUtilities.DisableButtonAndUpdateNavigation(ContinueButton);
            ContinueButton.GetComponentInChildren<Text>().text = I2.Loc.ScriptLocalization.terminal_damage_label;
            GetComponent<Panel>().FirstSelected = RestartButton.gameObject;
        }
    }

    /// <summary>
    /// Rally results and leaderboard buttons are hidden in every mode. On the last stage, career
    /// and custom also lose quit and retire, and weekly loses quit. Time attack, daily and weekly
    /// always hide retire. An unknown mode throws, which also skips RefreshUIText in Start.
    /// </summary>
    private void DisableButtonsPerGameMode()
    {
        ButtonUtilities.HideButtonAndUpdateNavigation(RallyResultsButton);
        ButtonUtilities.HideButtonAndUpdateNavigation(LeaderboardButton);

        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.NULL:
                print("null game mode doing nothing");
                break;

            case GameModeManager.GAME_MODES.CUSTOM:
                if (GameModeManager.GetSeasonDataCurrentGameMode().IsCurrentStageLastStage())
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
                    ButtonUtilities.HideButtonAndUpdateNavigation(RetireButton);
                }
                break;

            case GameModeManager.GAME_MODES.CAREER:
                if (GameModeManager.GetSeasonDataCurrentGameMode().IsCurrentStageLastStage())
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
                    ButtonUtilities.HideButtonAndUpdateNavigation(RetireButton);
                }
                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:


                ButtonUtilities.HideButtonAndUpdateNavigation(StageResultsButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RallyResultsButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireButton);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                ButtonUtilities.HideButtonAndUpdateNavigation(RestartButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(StageResultsButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RallyResultsButton);

                ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireButton);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                ButtonUtilities.HideButtonAndUpdateNavigation(RestartButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(StageResultsButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RallyResultsButton);
                if (GameModeManager.GetSeasonDataCurrentGameMode().IsCurrentStageLastStage())
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
                }
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireButton);
                break;

            default:
                throw new System.Exception("todo here");

            case GameModeManager.GAME_MODES.FREEROAM:
                break;
        }
    }
}
