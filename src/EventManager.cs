/*
 * Shared base for the stage, freeroam and rally school managers. The constructor finds the HUD,
 * the screens and the reset helpers by scene path, and creates the camera, shortcut and crowd
 * sound managers. Update then drives the player, camera and screens according to status.
 * StartEvent, ToggleStagePaused, SetRestartStage and OnEventOver switch the input maps, vibration
 * and audio to match each phase. This constructor does not set playerManager or stageTimerManager,
 * so they must be assigned before those methods or Update run.
 */
using EventStatus = EventStatusEnums.EventStatus;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class EventManager
{
    public PlayerManager playerManager;
    public SceneryManager sceneryManager;
    public HudManager hudManager;

    public PauseScreen pauseScreen;
    public PreStageScreen preStageScreen;
    public PostStageScreen postStageScreen;
    public CameraManager cameraManager;
    public ShortcutManager shortcutManager;
    public CrowdSFXManager crowdSFXManager;

    public EventStatus status;
    public OutOfBoundsManager outOfBoundsManager;
    
    public List<TimingGate> TimingGates;
    public RigidbodyResetManager rigidybodyResetManager;

    public StageTimerManager stageTimerManager;

    protected bool isForwardStage;
    protected bool hasSkippedFirstGate;
    protected bool isRestartingStage;

    /// <summary>
    /// Seconds spent in WAITING_TO_BEGIN before the car leaves kinematic mode; StartEvent sets its
    /// starting value.
    /// </summary>
    private float kinematicDelay;

    public EventManager()
    {
        // SceneryManager is optional. Every other path below must exist, or GetComponent is called
        // on null and the constructor throws.
        if (GameObject.Find("StageConfig/SceneryManager") != null)
        {
            sceneryManager = GameObject.Find("StageConfig/SceneryManager").GetComponent<SceneryManager>();
            sceneryManager.Init();
        }
        hudManager = GameObject.Find("UI/HUD").GetComponent<HudManager>();
        preStageScreen = GameObject.Find("UI/Panels/Stage/Intro/PreStageScreen").GetComponent<PreStageScreen>();
        pauseScreen = GameObject.Find("UI/Panels/Stage/PauseScreen").GetComponent<PauseScreen>();
        postStageScreen = GameObject.Find("UI/Panels/Stage/StageOver/PostStageScreen").GetComponent<PostStageScreen>();
        rigidybodyResetManager = GameObject.Find("StageConfig").GetComponent<RigidbodyResetManager>();
        outOfBoundsManager = GameObject.Find("StageConfig").GetComponent<OutOfBoundsManager>();
        cameraManager = new CameraManager();
        shortcutManager = new ShortcutManager();
        crowdSFXManager = new CrowdSFXManager();

        // Starts with the UI map enabled. StartEvent and unpausing switch to the default map
        // later.
        ControlSchemeManager.EnableUIMap(true);

        isRestartingStage = false;
        kinematicDelay = 0;
    }

    public virtual void EndIntroCinematic()
    {
        status = EventStatus.IN_PRE_STAGE_SCREEN;
        GameEntryPoint.PanelManager.SetBackButtonActive(true);
    }

    public virtual void StartEvent(bool doKinematicDelay)
    {
        // start car physics immobile
        if (doKinematicDelay)
        {
            // With true, the car is frozen and the delay starts at 0, so WAITING_TO_BEGIN releases
            // it after just over 0.5 s. With false, the delay starts at 5, which is above the 0.5
            // threshold, so the car is released on the first waiting frame.
            kinematicDelay = 0.0f;
            playerManager.MakeKinematic();
            hudManager.ShowStageHud();
        }
        else
        {
            kinematicDelay = 5.0f;
        }

        // The HUD stays hidden until the saved introduction flag is no longer 0.
        bool hasNotPlayedYet = SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0;
        if (hasNotPlayedYet) { hudManager.HideStageHudImmediate(); } // used for doing intro cinematic

        ControlSchemeManager.EnableDefaultMap(true);
        // Every start and restart puts the drivetrain back in gear 2.
        GameEntryPoint.EventManager.playerManager.drivetrain.gear = 2;
        VibrationSingleton.instance.UnPause();
        hudManager.ResetSpeedo();
    }

    public virtual void GiveControlToPlayer(bool v)
    {
        Debug.Log("GiveControlToPlayer");
    }

    public void SetEventRestarting()
    {
        isRestartingStage = true;
    }

    public virtual void Update()
    {
        // Every status needs a case here, because the default branch throws.
        switch (status)
        {
            case EventStatus.INTRO_CINEMATIC:
                // Holds the handbrake and silences car audio while the intro or the pre-stage
                // screen is showing.
                playerManager.carcontroller.handbrakeInput = 1;
                playerManager.PauseAllAudioSources();
                cameraManager.Update();
                break;

            case EventStatus.IN_PRE_STAGE_SCREEN:
                playerManager.carcontroller.handbrakeInput = 1;
                playerManager.PauseAllAudioSources();
                cameraManager.Update();
                break;

            case EventStatus.WAITING_TO_BEGIN:
                playerManager.ClearSkidmarks();
                // The delay grows each frame. Once it passes 0.5 s, skid clearing and
                // DisableKinematic repeat on every later waiting frame. Starting from 0 at 60 fps,
                // this takes about 31 frames.
                kinematicDelay += Time.deltaTime;
                if (kinematicDelay > 0.5f)
                {
                    playerManager.ClearSkidmarks();
                    playerManager.DisableKinematic();
                }
                Time.timeScale = 1.0f;
                playerManager.ResumeAllAudioSources();
                SettingsManager.MuteCarVolume(false);
                // Passing false means live driving; only REPLAY passes true.
                playerManager.Update(false, isRestartingStage);
                cameraManager.Update();
                break;

            case EventStatus.UNDERWAY:
                playerManager.ResumeAllAudioSources();
                playerManager.Update(false, isRestartingStage);
                pauseScreen.UpdateMe();
                // Restores normal speed after a pause or slow motion, and only writes when the
                // value differs.
                if (Time.timeScale != 1.0f) { Time.timeScale = 1.0f; }
                cameraManager.Update();

                shortcutManager.Update();
                break;

            case EventStatus.PAUSED:
                playerManager.PauseAllAudioSources();
                // A time scale of 0 freezes physics and scaled waits, but realtime waits, such as
                // those in ViewEventManager, still run.
                Time.timeScale = 0.0f;
                pauseScreen.UpdateMe();
                cameraManager.Update();
                break;

            case EventStatus.FINISHING_STAGE_ANIMATION:
                playerManager.DisableKinematic();
                // Slow motion at 15% speed while the finish plays out.
                Time.timeScale = 0.15f;
                playerManager.Update(false, isRestartingStage);
                cameraManager.Update();
                break;

            case EventStatus.FINISHED:
                // Freezes the car once the stage is finished; REPLAY releases it again.
                playerManager.MakeKinematic();
                playerManager.PauseAllAudioSources();
                Time.timeScale = 1.0f;
                cameraManager.Update();
                postStageScreen.UpdateMe();
                break;
            case EventStatus.FINISHED_SCREEN:
                cameraManager.Update();
                break;
            case EventStatus.REPLAY:
                postStageScreen.UpdateMe();
                playerManager.DisableKinematic();
                playerManager.Update(true, isRestartingStage);
                cameraManager.Update();
                break;
            default: throw new System.Exception();
        }
    }



    public virtual void SetRestartStage()
    {
        GameEntryPoint.PanelManager.DisableInStageBG();
        // StartEvent(true) freezes the car and zeroes the delay before the panels are cleared and
        // the bodies reset.
        StartEvent(true);
        GameEntryPoint.PanelManager.PopAllPanels();
        // Clears the UI selection so no button of a closed panel keeps focus.
        EventSystem.current.SetSelectedGameObject(null);

        //countdown intialization
        preStageScreen.countdownTimer.StartOverview();



        // Puts every tracked non-car rigidbody back at its start pose.
        rigidybodyResetManager.ResetAllBodies();
        hudManager.HideWarningsHud();
        hudManager.ResetSpeedo();
        GameEntryPoint.EventManager.cameraManager.stageCamera.SetToWantedPositionImmediate();
        hasSkippedFirstGate = false;

        // Restart mode specific
        switch (GameModeManager.GameMode)
        {
            // Career and custom modes undo only the performance damage taken this stage, and time
            // attack repairs all damage. Freeroam, daily and weekly modes log an error and change
            // nothing.
            case GameModeManager.GAME_MODES.FREEROAM:
                Debug.LogError("can't restart FREEROAM");
                // not possible
                break;
            case GameModeManager.GAME_MODES.CAREER:
                // only repair damage occured in stage
                GameEntryPoint.EventManager.playerManager.performanceDamageManager.RevertAllPerformanceDamageThisStage();
                break;
            case GameModeManager.GAME_MODES.CUSTOM:
                // only repair damage occured in stage
                GameEntryPoint.EventManager.playerManager.performanceDamageManager.RevertAllPerformanceDamageThisStage();
                break;
            case GameModeManager.GAME_MODES.TIME_ATTACK:
                // repairs all damage
                GameEntryPoint.EventManager.playerManager.performanceDamageManager.RepairAllDamage();
                break;
            case GameModeManager.GAME_MODES.DAILY:
                Debug.LogError("can't restart DAILY");
                break;
            case GameModeManager.GAME_MODES.WEEKLY:
                Debug.LogError("can't restart WEEKLY");
                break;
            default:
                Debug.LogError("unknown game mode");
                break;
        }


        GameEntryPoint.EventManager.playerManager.drivetrain.Init();
    }

    public virtual void ToggleStagePaused(Panel tempPanel)
    {
        Debug.Log("ToggleStagePaused() called");
        // PAUSED changes to UNDERWAY only when no panel is open; otherwise it logs a warning and
        // stays paused. UNDERWAY changes to PAUSED and opens tempPanel, and WAITING_TO_BEGIN
        // ignores the request.
        if (status == EventStatus.PAUSED)
        {
            if (GameEntryPoint.PanelManager.IsPanelStackEmpty())
            {
                ControlSchemeManager.EnableDefaultMap(true);
                GameEntryPoint.EventManager.status = EventStatus.UNDERWAY;
                VibrationSingleton.instance.UnPause();
                hudManager.ShowStageHud();
                GameEntryPoint.PanelManager.DisableInStageBG();
            }
            else
            {
                Debug.LogWarning("error in toggling stage paused");
            }
        }
        else if (status == EventStatus.UNDERWAY)
        {
            ControlSchemeManager.EnableUIMap(true);
            GameEntryPoint.EventManager.status = EventStatus.PAUSED;
            GameEntryPoint.PanelManager.AddPanelClearHistory(tempPanel);
            VibrationSingleton.instance.Pause();
            hudManager.HideStageHud();
            hudManager.HideCountdownHud();
        }
        else if (status == EventStatus.WAITING_TO_BEGIN)
        {
            return;
        }
        else
        {
            Debug.LogWarning("error in toggling stage paused");
        }

    }

    public void ResumeFromPauseScreen(Panel tempPanel)
    {
        // GoBack runs before the toggle because ToggleStagePaused resumes only when the panel
        // stack is empty.
        GameEntryPoint.PanelManager.GoBack();
        ToggleStagePaused(tempPanel);
    }

    public virtual void OnEventOver(bool isTerminalDamage,bool endStageDebug=false)
    {
        // Returns input to the UI and stops audio and vibration before the timer manager handles
        // the end of the stage.
        ControlSchemeManager.EnableUIMap(true);
        playerManager.PauseAllAudioSources();
        playerManager.dirtynessManager.OnStageOver();
        VibrationSingleton.instance.Pause();
        stageTimerManager.OnStageOver(isTerminalDamage,endStageDebug);
    }

    public virtual void OnReplayOver()
    {
        ControlSchemeManager.EnableUIMap(true);
        playerManager.PauseAllAudioSources();
        VibrationSingleton.instance.Pause();
        playerManager.dirtynessManager.SetCarDirtinessToEndOfStage();
    }

    /// <summary>
    /// Base stages count as forward unless a subclass overrides this.
    /// </summary>
    public virtual bool isStageForward()
    {
        return true;
    }

    public abstract void OnDestroy();
}
