/*
 * The in-stage pause menu. UpdateMe polls player 0's input each frame and pauses or resumes
 * through the event manager's ToggleStagePaused, always passing this object's Panel. It also shows
 * the repair button only while a punctured car has a spare. Start runs only outside the main menu
 * scene: it hides buttons per game mode, caches the Panel and the photo-mode component, and
 * subscribes to controller disconnects, which OnDestroy removes. Resume, RecoverCar and
 * RepairPuncture all end in ResumeFromPauseScreen with the same panel. The post-stage screen calls
 * RefreshNumberOfRestartsLeft and SetRestartConfirmationPanelText through the event manager's
 * pauseScreen.
 */
using Calvoria;
using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScreen : StageScreen
{
    public Button ResumeButton;
    public Button RestartButton;
    public Button RecoverButton;
    public Button RepairPunctureButton;
    public Button RallySchoolButton;
    public Button SettingsButton;
    public Button RetireButton;
    public Button RetireSeason;
    [HideInInspector]
    public CalvoriaPhotoMode calvoriaPhotoMode;
    public Text StageInfoText;
    public Text QuitButtonText;
    public Text QuitPanelText;
    public Text RestartConfirmationPanelWarningText;
    /// <summary>
    /// Read from this GameObject in Start and passed to every pause, resume and recover call;
    /// GetPanel returns it, so it is null before Start or in the main menu scene.
    /// </summary>
    private Panel panel;
    public Panel QuitConfirmationPanel;
    public Panel PhotoModePanel;
    /// <summary>
    /// Divisor from world units to map pixels for the freeroam player marker: with 4, a car at
    /// world x 200, z -80 is drawn at (50, -20).
    /// </summary>
    public float PlayerScale = 4;
    public Image FreeroamMap;
    public Image PlayerPositionImage;

    private void Start()
    {
        // Nothing here runs in the scene at build index 3, the index every Retire path loads. In
        // that scene panel stays null, no disconnect handler is added and calvoriaPhotoMode stays
        // unset.
        if (SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            // Runs before RepairPunctureButton is hidden, so the per-mode hiding and the repair
            // button hiding each update navigation in turn.
            DisableButtonsPerGameMode();
            // Starts hidden; UpdateMe shows it only when a tire is punctured and a spare is left.
            RepairPunctureButton.gameObject.SetActive(false);
            this.panel = GetComponent<Panel>();
            RefreshNumberOfRestartsLeft();
            // Removed again in OnDestroy with an equal delegate, since delegates with the same
            // target and method compare equal.
            ReInput.ControllerDisconnectedEvent += new System.Action<ControllerStatusChangedEventArgs>(this.JoystickDisconnected);
            // Both photo mode entry points dereference calvoriaPhotoMode, so they need a "Stage
            // Camera" object in the scene.
            if (GameObject.Find("Stage Camera"))
            {
                calvoriaPhotoMode = GameObject.Find("Stage Camera").GetComponent<CalvoriaPhotoMode>();
            }

        }
    }

    /// <summary>
    /// Picks the quit confirmation wording and quit button label from the game mode. Career and
    /// custom get the save-and-quit label, unlike the post-stage screen, which also gives it to
    /// weekly.
    /// </summary>
    public void RefreshQuitPanelText()
    {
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

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
            GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
            QuitButtonText.text = I2.Loc.ScriptLocalization.save_and_quit_to_menu.ToLower();
        else
            QuitButtonText.text = I2.Loc.ScriptLocalization.quit_to_menu.ToLower();
    }

    private void JoystickDisconnected(ControllerStatusChangedEventArgs args)
    {
        // Pauses only a running stage, so a disconnect while already paused does not toggle the
        // stage back to running.
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            print("Controller disconnected, pausing stage");
            PauseStage();
        }
    }

    public void UpdateMe()
    {
        // Start pauses only while the stage is underway. Otherwise UICancel, or UIStart while
        // paused, toggles the pause back off; the else-if keeps a single press from pausing and
        // resuming in the same frame.
        if (ReInput.players.GetPlayer(0).GetButtonDown("Start") &&
            GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            PauseStage();
        }
        else if (ReInput.players.GetPlayer(0).GetButtonDown("UICancel") ||
            (ReInput.players.GetPlayer(0).GetButtonDown("UIStart") &&
             GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.PAUSED))//so if ur in a rally school challenge click out of it it still resumes properly
        {
            print("--------------------------");
            print("RESUMING FROM PAUSE");
            print("--------------------------");
            GameEntryPoint.EventManager.ToggleStagePaused(panel);
        }

        //check if the player has a tire punctured and they have a spare
        if (GameEntryPoint.EventManager.playerManager.GetNumPuncturedTires() >= 1)
        {
            if (GameEntryPoint.EventManager.playerManager.GetNumSpareTires() > 0)
            {
                EnableRepairButtonDuringTirePuncture();
            }
            else
            {
                DisableRepairButtonDuringTirePuncture();
            }
        }
        else
        {
            DisableRepairButtonDuringTirePuncture();
        }
    }

    /// <summary>
    /// Pauses via the same toggle that resuming uses, so it must only run while the stage is
    /// unpaused; both callers check for UNDERWAY first.
    /// </summary>
    private void PauseStage()
    {
        print("--------------------------");
        print("PAUSING STAGE");
        print("--------------------------");
        GameEntryPoint.EventManager.ToggleStagePaused(panel);
        GameEntryPoint.PanelManager.EnableInStageBG();

        // Stops a horn held at the moment of pausing so it does not keep sounding under the menu.
        GameEntryPoint.EventManager.playerManager.soundController.StopHornSound();

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
		{
            FreeroamMap.enabled = true;
            string mapPath = "";
            // Each known area maps to its own freeroam silhouette under Resources; an unlisted
            // area only logs an error.
            switch (GameModeManager.GetRallyDataCurrentGameMode().CurrentArea)
            {
                case (AreaManager.Areas.FINLAND):
                    mapPath = "Sprites/TrackSilhouettes/FinlandFreeroam";
                    break;
                case (AreaManager.Areas.JAPAN):
                    mapPath = "Sprites/TrackSilhouettes/JapanFreeroam";
                    break;
                case (AreaManager.Areas.SARDINIA):
                    mapPath = "Sprites/TrackSilhouettes/SardiniaFreeroam";
                    break;
                case (AreaManager.Areas.NORWAY):
                    mapPath = "Sprites/TrackSilhouettes/NorwayFreeroam";
                    break;
                case (AreaManager.Areas.GERMANY):
                    mapPath = "Sprites/TrackSilhouettes/GermanyFreeroam";
                    break;
                default:
                    Debug.LogError("unknown area, add africa");
                    break;
            }
            // Uses the car's world x and z (the ground plane) scaled by PlayerScale as the
            // marker's anchored map position.
            PlayerPositionImage.rectTransform.anchoredPosition = new Vector2(GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position.x / PlayerScale, GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position.z / PlayerScale);
            FreeroamMap.sprite = Resources.Load<Sprite>(mapPath);
        }
		else
		{
            // Outside freeroam both the map and the position marker are turned off.
            FreeroamMap.enabled = PlayerPositionImage.enabled = false;
        }
    }

    /// <summary>
    /// Hides buttons per mode: rally school stays only in freeroam, the season retire button only
    /// in career, and restart is hidden in freeroam, daily and weekly. An unknown mode logs an
    /// error and hides nothing.
    /// </summary>
    private void DisableButtonsPerGameMode()
    {
        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.FREEROAM:
                ButtonUtilities.HideButtonAndUpdateNavigation(RestartButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireSeason);
                break;

            case GameModeManager.GAME_MODES.CUSTOM:
                ButtonUtilities.HideButtonAndUpdateNavigation(RallySchoolButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireSeason);
                break;

            case GameModeManager.GAME_MODES.CAREER:
                ButtonUtilities.HideButtonAndUpdateNavigation(RallySchoolButton);
                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:
                ButtonUtilities.HideButtonAndUpdateNavigation(RallySchoolButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireSeason);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                ButtonUtilities.HideButtonAndUpdateNavigation(RestartButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RallySchoolButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireSeason);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                ButtonUtilities.HideButtonAndUpdateNavigation(RestartButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RallySchoolButton);
                ButtonUtilities.HideButtonAndUpdateNavigation(RetireSeason);
                break;

            default: Debug.LogError("unknown game mode");
                break;
        }
    }

    /// <summary>
    /// In career the restart button's child label shows the season's remaining restarts, e.g. 2
    /// gives "(2)"; without season data it is left unchanged. Every other mode hides that label.
    /// </summary>
    public void RefreshNumberOfRestartsLeft()
    {
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            if (GameModeManager.GetSeasonDataCurrentGameMode() != null)
            {
                string s = "(" + GameModeManager.GetSeasonDataCurrentGameMode().RestartsRemaining + ")";
                RestartButton.transform.Find("LabelTextRestartsLeft").GetComponent<Text>().text = s;
            }
        }
        else
        {
            RestartButton.transform.Find("LabelTextRestartsLeft").gameObject.SetActive(false);
        }
    }

    private void EnableRepairButtonDuringTirePuncture()
    {
        // The activeSelf checks in this and the next method make the per-frame calls from UpdateMe
        // rebuild navigation only when visibility actually changes.
        if (!RepairPunctureButton.gameObject.activeSelf)
        {
            ButtonUtilities.EnableButtonAndUpdateNavigation(RepairPunctureButton);
        }
    }

    private void DisableRepairButtonDuringTirePuncture()
    {
        if (RepairPunctureButton.gameObject.activeSelf)
        {
            ButtonUtilities.HideButtonAndUpdateNavigation(RepairPunctureButton);
        }
    }

    public void Resume()
    {
        GameEntryPoint.PanelManager.DisableInStageBG();
        GameEntryPoint.EventManager.ResumeFromPauseScreen(panel);
    }

    /// <summary>
    /// Button version: recovers with ResetCar's default penalty of 5 and hides the in-stage
    /// background before resuming.
    /// </summary>
    public void RecoverCar()
    {
        ResetCar();
        GameEntryPoint.PanelManager.DisableInStageBG();
        GameEntryPoint.EventManager.ResumeFromPauseScreen(panel);
    }

    /// <summary>
    /// Switches input to the replay control map, enables the photo-mode component before entering,
    /// then pushes PhotoModePanel onto the panel history. It needs calvoriaPhotoMode, which Start
    /// set only if a "Stage Camera" exists.
    /// </summary>
    public void EnterPhotoMode(bool isComingFromReplay)
    {
        ControlSchemeManager.EnableReplayMap(true);
        calvoriaPhotoMode.enabled = true;
        calvoriaPhotoMode.EnterPhotoMode(isComingFromReplay);
        GameEntryPoint.PanelManager.DisableInStageBG();
        GameEntryPoint.PanelManager.AddPanelAddToHistory(PhotoModePanel);
    }

    public void EnterPhotoModeForView(Transform viewPosition)
	{
        ControlSchemeManager.EnableReplayMap(true);
        calvoriaPhotoMode.enabled = true;
        calvoriaPhotoMode.EnterPhotoModeForView(viewPosition);
        GameEntryPoint.PanelManager.DisableInStageBG();
        GameEntryPoint.PanelManager.AddPanelAddToHistory(PhotoModePanel);
    }

    /// <summary>
    /// Used with an explicit penalty; unlike the parameterless overload, it does not call
    /// DisableInStageBG before resuming.
    /// </summary>
    public void RecoverCar(float timePenalty)
    {
        ResetCar(timePenalty);
        GameEntryPoint.EventManager.ResumeFromPauseScreen(panel);
    }

    /// <summary>
    /// Every listed mode does the same hard reset with the given time penalty; an unlisted mode
    /// throws instead of silently not resetting.
    /// </summary>
    private static void ResetCar(float timePenalty = 5)
    {
        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.FREEROAM:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            case GameModeManager.GAME_MODES.CUSTOM:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            case GameModeManager.GAME_MODES.CAREER:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset(timePenalty);
                break;

            default: throw new System.Exception("unknown game mode");
        }
    }

    /// <summary>
    /// Repairs the first puncture, then recovers with a 15 penalty instead of the default 5. The
    /// next UpdateMe hides the repair button if no punctures remain.
    /// </summary>
    public void RepairPuncture()
    {
        GameEntryPoint.EventManager.playerManager.RepairFirstPuncture();
        RecoverCar(15);
    }

    /// <summary>
    /// Sets the restart confirmation warning. Only career with restarts left shows it, e.g.
    /// "&lt;bonus warning&gt; (2 &lt;restarts remaining&gt;)"; custom and time attack hide it, and
    /// the modes whose restart button is hidden only log.
    /// </summary>
    public void SetRestartConfirmationPanelText()
    {
        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.FREEROAM:
                Debug.LogError("no restarting in daily challenge. the restart button should be hidden in the pause screen");
                break;
            case GameModeManager.GAME_MODES.CUSTOM:
                RestartConfirmationPanelWarningText.gameObject.SetActive(false);
                break;
            case GameModeManager.GAME_MODES.CAREER:
                if (GameModeManager.GetSeasonDataCurrentGameMode().RestartsRemaining > 0)
                {

                    RestartConfirmationPanelWarningText.gameObject.SetActive(true);
                    RestartConfirmationPanelWarningText.text = I2.Loc.ScriptLocalization.restart_stage_bonus_warning;
                    RestartConfirmationPanelWarningText.text += " (" + GameModeManager.GetSeasonDataCurrentGameMode().RestartsRemaining + " " + I2.Loc.ScriptLocalization.restarts_remaining + ")";
                }
                else
                {
                    //no warning - there are no special bonuses lost
                    RestartConfirmationPanelWarningText.gameObject.SetActive(false);
                }
                break;
            case GameModeManager.GAME_MODES.TIME_ATTACK:
                RestartConfirmationPanelWarningText.gameObject.SetActive(false);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                Debug.LogError("no restarting in daily challenge. the restart button should be hidden in the pause screen");
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                Debug.LogError("no restarting in weekly challenge. the restart button should be hidden in the pause screen");
                break;

            default: Debug.LogError("unknown game mode");
                break;
        }
    }

    /// <summary>
    /// Refreshes the restart label after the base restart, which may change the season's remaining
    /// restarts.
    /// </summary>
    public override void Restart()
    {
        base.Restart();

        RefreshNumberOfRestartsLeft();
    }

    public override void Retire()
    {
        // Base retire runs first; then each handled mode loads the main menu, and an unknown mode
        // only logs and stays in the scene.
        base.Retire();
        
        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.FREEROAM:
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.CUSTOM:
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.CAREER:
                // A retire from the pre-stage screen does not use up a career restart.
                if (GameEntryPoint.EventManager.status != EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN)
                {
                    //if its not a failed re-start then we can decrement
                    GameModeManager.CareerManager.GetCurrentSeason().DecrementRestarts();
                }
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);

                break;

            case GameModeManager.GAME_MODES.TIME_ATTACK:
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                // Daily always uploads the aborted score, while weekly skips the upload from the
                // pre-stage screen.
                GameEntryPoint.EventManager.stageTimerManager.UploadAbortedScoreToLeaderboard(false);
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                if (GameEntryPoint.EventManager.status != EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN)
                {
                    GameEntryPoint.EventManager.stageTimerManager.UploadAbortedScoreToLeaderboard(false);
                }
                SceneLoader.LoadLevel(Scenes.MAIN_MENU);
                break;

            default: Debug.LogError("unknown game mode");
                break;
        }
    }
    /// <summary>
    /// Resumes first to close the pause panel, then plays the run recorded so far as a ghost
    /// filtered to the player, and switches status and input to replay.
    /// </summary>
    public override void ViewReplay()
    {
        Resume();
        ReplayManager.Instance().SetPendingGhostData(ReplayManager.Instance().CurrentReplayDataRecording(), "x", LeaderboardTypes.GhostCarFilterType.OnlyMe);
        ReplayManager.Instance().StartGhostPlayback(ReplayManager.Instance().CurrentReplayDataRecording());
        GameEntryPoint.EventManager.status = EventStatusEnums.EventStatus.REPLAY;
        ControlSchemeManager.EnableReplayMap(true);
    }

    /// <summary>
    /// Called when a panel is popped: the in-stage background comes back only if photo mode has
    /// been left.
    /// </summary>
    public void ResolveOnPanelPoppedForPhotoMode()
    {
        if (!ReplayManager.Instance().isInPhotoMode)
            GameEntryPoint.PanelManager.EnableInStageBG();
    }

    public Panel GetPanel()
    {
        return panel;
    }

    private void OnDestroy()
    {
        // Also runs in the main menu scene where nothing was subscribed; removing a handler that
        // was never added does nothing.
        ReInput.ControllerDisconnectedEvent -= new System.Action<ControllerStatusChangedEventArgs>(this.JoystickDisconnected);
    }
}
