/*
 * Shows, hides and fills in the driving HUD by fading CanvasGroup alphas with LeanTween, reading
 * display options from SaveGame and updating a digital speed readout each frame while an event is
 * underway. Awake hides every stage group at once and notes whether the timer must stay hidden for
 * the scene. ShowStageHud and HideStageHud switch the driving HUD, and ShowReplayHud swaps it for
 * replay controls. OnStageOver sets the result text, then a coroutine fades the screen, moves the
 * camera, starts the replay and opens the post-stage screen. RefreshHudElements must run before
 * the readout shows anything but zero, since it sets the speed multiplier.
 */
using I2.Loc;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HudManager : MonoBehaviour
{

    public enum Unit { Kmh, Mph };

    //References
    public CanvasGroup RPMHudGroup;
    public CanvasGroup SpeedoHudGroup;
    public CanvasGroup StageProgressGroup;
    public Slider StageProgressSlider;
    public CanvasGroup TirePunctureWarningHudGroup;
    public CanvasGroup TimeHudGroup;
    public CanvasGroup ResultsGroup;
    public CanvasGroup OffTrackWarningGroup;
    public CanvasGroup WarningsGroup;
    public CanvasGroup CountdownGroup;
    public CanvasGroup ShowCarResetGroup;
    public CanvasGroup NavigationConfirmationGroup;
    public Image ConfirmationSlider;
    public CanvasGroup ScreenFadeGroup;
    public CanvasGroup PauseScreenGroup;
    public CanvasGroup FreeroamHudGroup;
    public CanvasGroup FreeroamPopups;
    public CanvasGroup FreeroamViewHUDGroup;
    public Panel ReplayHudGroup;
    public Panel PhotoModeEffectsPanel;
    public PhotoModeEffectsManager photoModeEffectsManager;
    public ReplayControlsOverlay replayControlsOverlay;
    public Text StageCompleteText;
    public Text TimeText;
    public CanvasGroup ViewActivatePromptGroup;
    public CanvasGroup ViewExitPromptGroup;

    public FreeroamViewHUD FreeroamViewHUD;

    [Header("Speedo Settings")]
    public SpeedoMeterType speedoMeterType;
    public Text SpeedoText;
    public Text SpeedUnits;

    /// <summary>
    /// Set in Awake from the game mode: true in freeroam. ShowStageHud reads it to keep
    /// TimeHudGroup hidden for the whole scene.
    /// </summary>
    private bool isTimeHiddenThisScene = false;

    private int displayedSpeed;
    private float absVelo;
    private float speedoMeterVelo;
    private float digitalSpeedoVelo;

    private float factor;
    private float speedoMeterFactor;

    /// <summary>
    /// Picks which drivetrain value HandleSpeedometer reads: the body velocity or the wheel/tire
    /// velocity.
    /// </summary>
    public enum SpeedoMeterType
    {
        RigidBody,
        Wheel
    }

    /// <summary>
    /// HideStageHudImmediate writes alphas directly rather than tweening, so the groups are already
    /// invisible on the first rendered frame. Depth of field is switched off here so photo-mode
    /// state does not carry into a new scene.
    /// </summary>
    void Awake()
    {
        HideStageHudImmediate();
        replayControlsOverlay.Disable();
        CheckDepthOfFieldOff();

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
        {
            isTimeHiddenThisScene = true;
        }
        else
        {
            isTimeHiddenThisScene = false;
        }
    }

    /// <summary>
    /// Only outside the main menu and only while the event is UNDERWAY. Once OnStageOverCoroutine
    /// changes the status, the speed readout freezes and the puncture check stops.
    /// </summary>
    void Update()
    {
        // normal control
        if (SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
            {
                // The alpha == 0 test starts the fade only from fully hidden. While the fade runs,
                // alpha is above zero, so a new tween is not queued every frame. Nothing here
                // hides the warning again; HideStageHud or HideTirePunctureWarning must do that.
                if (GameEntryPoint.EventManager.playerManager.GetNumPuncturedTires() > 0 && TirePunctureWarningHudGroup.alpha == 0)
                {
                    ShowTirePunctureWarning();
                }

                HandleSpeedometer();
            }
        }
    }

    /// <summary>
    /// Both branches start the same coroutine. Only the TimeText content differs: the stage time,
    /// or the localized terminal-damage label joined with the crash speed text.
    /// </summary>
    public void OnStageOver(string StageTime, bool isTerminalDamage)
    {
        if (!isTerminalDamage)
        {
            TimeText.text = StageTime;
            StartCoroutine(OnStageOverCoroutine(isTerminalDamage));
        }
        else
        {
            TimeText.text = ScriptLocalization.terminal_damage + ": " + TerminalDamageScreen.GetSpeedOfCrashText();
            StartCoroutine(OnStageOverCoroutine(isTerminalDamage));
        }
    }

    /// <summary>
    /// Sets the status first so that Update stops driving the HUD before anything fades.
    /// </summary>
    IEnumerator OnStageOverCoroutine(bool isTerminalDamage)
    {
        GameEntryPoint.EventManager.status = EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION;

        // disable some things
        HideStageHud();
        HideOffTrackWarning();
        // The stage camera is turned off before the replay starts so it cannot render over the
        // replay.
        GameEntryPoint.EventManager.cameraManager.stageCamera.enabled = false; // so that it doesn't lag out and blink during replay

        // Both tweens are queued at once: TimeText fades in over 2 s, then fades out over 2 s
        // starting at 2 s. They ignore time scale, so they still run if the game is paused.
        LeanTween.alphaText(TimeText.rectTransform, 1, 2f).setEaseInSine().setIgnoreTimeScale(true);
        LeanTween.alphaText(TimeText.rectTransform, 0, 2f).setEaseInSine().setDelay(2f).setIgnoreTimeScale(true);

        GameEntryPoint.EventManager.hudManager.FadeScreenInOutForEndReplay();
        // The screen fade reaches full black at 1 s and holds until 3.5 s. Waiting 1.5 s in real
        // time places the camera jump and replay start inside that black hold, where they are
        // hidden.
        yield return new WaitForSecondsRealtime(1.5f);

        // position replay camera
        GameEntryPoint.EventManager.cameraManager.SetCameraToBeAtCarForReplayStart();

        // Play replay
        ReplayManager.Instance().StartReplay(false);

        if (isTerminalDamage)
        {
            GameEntryPoint.EventManager.postStageScreen.OnTerminalDamage();
        }

        GameEntryPoint.PanelManager.EnableInStageBG();

        // GameObject.Find only returns active objects, so the PostStageScreen object must be
        // active in the scene at this point. Clearing history makes the post-stage screen the only
        // panel that back navigation can return to.
        GameEntryPoint.PanelManager.AddPanelClearHistory(GameObject.Find("PostStageScreen").GetComponent<Panel>());

        GameObject.Find("PostStageScreen").GetComponent<PostStageScreen>().RefreshPlayerInformation();

        // after outside changes
        LeaderboardScreenUpdater.Instance(true).ChangeTextToLeaderboardScreen();

        // Runs after the post-stage panel is pushed and refreshed. This selects the leaderboard
        // named by the current stage's LeaderboardString.
        LeaderboardScreenUpdater.Instance(true).SetCurrentLeaderboardByName(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString);
    }

    /// <summary>
    /// If any tween is already running on the warning, the request is dropped rather than queued.
    /// For example, a hide that arrives during the 0.3 s show fade is ignored and the warning stays
    /// up.
    /// </summary>
    public void HideOffTrackWarning()
    {
        if (!LeanTween.isTweening(OffTrackWarningGroup.gameObject))
        {
            LeanTween.alphaCanvas(OffTrackWarningGroup, 0, 0.3f).setEaseInSine();
        }
    }
    public void ShowOffTrackWarning()
    {
        if (!LeanTween.isTweening(OffTrackWarningGroup.gameObject))
        {
            LeanTween.alphaCanvas(OffTrackWarningGroup, 1, 0.3f).setEaseInSine();
        }
    }
    public void HideTirePunctureWarning()
    {
        LeanTween.alphaCanvas(TirePunctureWarningHudGroup, 0, 0.3f).setEaseInSine();
    }
    public void ShowTirePunctureWarning()
    {
        LeanTween.alphaCanvas(TirePunctureWarningHudGroup, 1, 0.3f).setEaseInSine();
    }
    public void HideCarReset()
    {
        LeanTween.alphaCanvas(ShowCarResetGroup, 0, 0.3f).setEaseInSine();

    }
    /// <summary>
    /// The fade-in and the delayed fade-out are queued together, so the prompt shows for about 5 s.
    /// These tweens use scaled time, so they stall while Time.timeScale is 0.
    /// </summary>
    public void DisplayCarReset()
    {
        LeanTween.alphaCanvas(ShowCarResetGroup, 1, 0.3f).setEaseInSine();
        LeanTween.alphaCanvas(ShowCarResetGroup, 0, 0.3f).setEaseInSine().setDelay(5f);

    }
    /// <summary>
    /// Reaches black at 1 s and holds until 1.6 s, then clears by 2.2 s. Like the other variants it
    /// queues both tweens at once, so it does not wait for the first to finish.
    /// </summary>
    public void FadeScreenInOut()
    {
        LeanTween.alphaCanvas(ScreenFadeGroup, 1, 1f).setEaseInSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(ScreenFadeGroup, 0, 0.6f).setEaseInSine().setDelay(1.6f).setIgnoreTimeScale(true);
    }
    public void FadeScreenInOutLonger()
    {
        LeanTween.alphaCanvas(ScreenFadeGroup, 1, 0.2f).setEaseInSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(ScreenFadeGroup, 0, 0.5f).setEaseInSine().setDelay(1f).setIgnoreTimeScale(true);
    }
    public void FadeScreenInOutEvenLonger()
    {
        LeanTween.alphaCanvas(ScreenFadeGroup, 1, 0.5f).setEaseInSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(ScreenFadeGroup, 0, 1f).setEaseInSine().setDelay(1f).setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Unlike the variants above, this passes false to setIgnoreTimeScale, so it follows
    /// Time.timeScale and freezes when the game is paused.
    /// </summary>
    public void FadeScreenInOutRealtime()
    {
        LeanTween.alphaCanvas(ScreenFadeGroup, 1, 0.5f).setEaseInSine().setIgnoreTimeScale(false);
        LeanTween.alphaCanvas(ScreenFadeGroup, 0, 0.6f).setEaseInSine().setDelay(1.6f).setIgnoreTimeScale(false);
    }

    /// <summary>
    /// Reaches black almost at once (0.01 s), holds until 1.6 s and is clear by 2.2 s. The
    /// isTweening guard stops a second call from stacking tweens onto a fade already in progress.
    /// </summary>
    public void FadeScreenInOutFastRealtime()
    {
        if (!LeanTween.isTweening(ScreenFadeGroup.gameObject))
        {
            LeanTween.alphaCanvas(ScreenFadeGroup, 1, 0.01f).setEaseInSine().setIgnoreTimeScale(true);
            LeanTween.alphaCanvas(ScreenFadeGroup, 0, 0.6f).setEaseInSine().setDelay(1.6f).setIgnoreTimeScale(true);
        }
    }

    public void FadeScreenInOutFasterRealtime()
    {
        if (!LeanTween.isTweening(ScreenFadeGroup.gameObject))
        {
            LeanTween.alphaCanvas(ScreenFadeGroup, 1, 0.25f).setEaseInSine().setIgnoreTimeScale(true);
            LeanTween.alphaCanvas(ScreenFadeGroup, 0, 0.5f).setEaseInSine().setDelay(0.6f).setIgnoreTimeScale(true);
        }
    }

    /// <summary>
    /// Reaches black at 1 s, holds until 3.5 s and is clear by 4.5 s. OnStageOverCoroutine times
    /// its camera move and replay start inside this hold.
    /// </summary>
    public void FadeScreenInOutForEndReplay()
    {
        LeanTween.alphaCanvas(ScreenFadeGroup, 1, 1f).setEaseInSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(ScreenFadeGroup, 0, 1f).setEaseOutSine().setDelay(3.5f).setIgnoreTimeScale(true);
    }

    /// <summary>
    /// A stored value of 0 selects mph; any other value selects km/h. The factors 2.237 and 3.6 are
    /// the standard m/s-to-mph and m/s-to-km/h multipliers. factor starts at 0, so the readout
    /// shows 0 until this has run.
    /// </summary>
    public void RefreshHudElements()
    {
        if (SaveGame.GetInt(SaveConstants.SETTINGS_SPEED_UNITS, SettingsDefaultValues.SPEEDUNITS) == 0)
        {
            factor = 2.237f;
            SpeedUnits.text = "mph";
        }
        else
        {
            factor = 3.6f;
            SpeedUnits.text = "kmh";
        }
    }



    /// <summary>
    /// Covers the driving, countdown, confirmation and freeroam groups. WarningsGroup,
    /// ScreenFadeGroup and the replay and prompt groups keep their current alpha.
    /// </summary>
    public void HideStageHudImmediate()
    {
        RPMHudGroup.alpha = 0;
        SpeedoHudGroup.alpha = 0;
        TimeHudGroup.alpha = 0;
        NavigationConfirmationGroup.alpha = 0;
        CountdownGroup.alpha = 0;
        TirePunctureWarningHudGroup.alpha = 0;
        OffTrackWarningGroup.alpha = 0;
        StageProgressGroup.alpha = 0;
        FreeroamHudGroup.alpha = 0;
        FreeroamPopups.alpha = 0;
    }

    public void HideCountdownHud()
    {
        LeanTween.alphaCanvas(CountdownGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void ShowCountdownHud()
    {
        LeanTween.alphaCanvas(CountdownGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Unlike HideStageHudImmediate, this also fades WarningsGroup. It leaves CountdownGroup and
    /// NavigationConfirmationGroup unchanged.
    /// </summary>
    public void HideStageHud()
    {
        LeanTween.alphaCanvas(RPMHudGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(SpeedoHudGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(TimeHudGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(WarningsGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(StageProgressGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(TirePunctureWarningHudGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(FreeroamHudGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        LeanTween.alphaCanvas(FreeroamPopups, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void ShowFreeroamViewHUD()
    {
        LeanTween.alphaCanvas(FreeroamViewHUDGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }
    public void HideFreeroamViewHUD()
    {
        LeanTween.alphaCanvas(FreeroamViewHUDGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Each group fades in only when its saved setting equals 1. The timer also needs a
    /// non-freeroam scene, stage progress is shown only outside freeroam, and the freeroam groups
    /// only inside it. WarningsGroup is always shown.
    /// </summary>
    public void ShowStageHud()
    {
        if (SaveGame.GetInt(SaveConstants.SETTINGS_SPEEDOMETER, SettingsDefaultValues.SPEEDOMETER) == 1)
        {
            LeanTween.alphaCanvas(RPMHudGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        }
        if (SaveGame.GetInt(SaveConstants.SETTINGS_ACTUAL_SPEEDOMETER, SettingsDefaultValues.ACTUAL_SPEEDOMETER) == 1)
        {
            LeanTween.alphaCanvas(SpeedoHudGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        }
        if (SaveGame.GetInt(SaveConstants.SETTINGS_TIMERS, SettingsDefaultValues.SETTINGS_TIMERS) == 1 && !isTimeHiddenThisScene)
        {
            LeanTween.alphaCanvas(TimeHudGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        }
        if (SaveGame.GetInt(SaveConstants.SETTINGS_STAGE_PROGRESS, SettingsDefaultValues.STAGE_PROGRESS) == 1 && GameModeManager.GameMode != GameModeManager.GAME_MODES.FREEROAM)
        {
            LeanTween.alphaCanvas(StageProgressGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        }
        if (SaveGame.GetInt(SaveConstants.SETTINGS_FREEROAM_PROGRESS, SettingsDefaultValues.FREEROAM_PROGRESS) == 1 && GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
        {
            // RefreshUI runs before the fade so the freeroam panel appears with current data
            // rather than stale values.
            FreeroamHudGroup.GetComponentInChildren<FreeroamHudManager>().RefreshUI();
            LeanTween.alphaCanvas(FreeroamHudGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
            LeanTween.alphaCanvas(FreeroamPopups, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        }
        LeanTween.alphaCanvas(WarningsGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
        // Hides and disables the replay controls, so returning to driving from a replay leaves no
        // overlay behind.
        HideReplayHud();
    }

    public void ShowReplayHud()
    {
        HideStageHud();
        HideWarningsHud();

        // hiding anything not relevant to the replay presentation
        HideOffTrackWarning();

        replayControlsOverlay.UnHide();
        replayControlsOverlay.Enable();

        // Pushing the panel onto history is what lets DisableReplayHud's GoBack return from it.
        GameEntryPoint.PanelManager.AddPanelAddToHistory(ReplayHudGroup);

    }

    public void HideReplayHud()
    {
        replayControlsOverlay.Hide();
        replayControlsOverlay.Disable();
    }

    /// <summary>
    /// Switches input to the UI map for the effects panel. HidePhotoModeEffects switches it back to
    /// the replay map.
    /// </summary>
    public void ShowPhotoModeEffects()
    {
        GameEntryPoint.PanelManager.AddPanelAddToHistory(PhotoModeEffectsPanel);
        photoModeEffectsManager.Init();
        ControlSchemeManager.EnableUIMap(true);
    }

    public void CheckDepthOfFieldOff()
    {
        photoModeEffectsManager.DisableDOFEffect();
    }

    public void HidePhotoModeEffects()
    {
        ControlSchemeManager.EnableReplayMap(true); // resets back to before entering photo mode
    }

    public void ShowWarningsHud()
    {
        LeanTween.alphaCanvas(WarningsGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void HideWarningsHud()
    {
        LeanTween.alphaCanvas(WarningsGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Pairs with ShowReplayHud: GoBack pops the pushed replay panel. The overlay is hidden but not
    /// disabled here, unlike HideReplayHud.
    /// </summary>
    public void DisableReplayHud()
    {
        replayControlsOverlay.Hide();
        GameEntryPoint.PanelManager.GoBack();
    }

    public void UpdateStageProgress(float percentage)
    {
        StageProgressSlider.value = percentage;
    }

    /// <summary>
    /// fillAmount is only written when the Image is Filled; for any other image type the value is
    /// ignored. Unity clamps fillAmount to 0..1.
    /// </summary>
    public void SetConfirmationTimer(float Value)
    {
        if (ConfirmationSlider.type == Image.Type.Filled)
        {
            ConfirmationSlider.fillAmount = Value;
        }
    }

    /// <summary>
    /// Cancelling a running tween first stops a leftover fade from fighting the new one. The
    /// fade-in takes 0.125 s.
    /// </summary>
    public void ShowConfirmationTimer()
    {
        if (LeanTween.isTweening(NavigationConfirmationGroup.gameObject))
        {
            LeanTween.cancel(NavigationConfirmationGroup.gameObject);
        }
        LeanTween.alphaCanvas(NavigationConfirmationGroup, 1, 0.125f).setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Sets alpha directly and empties the fill, so the next ShowConfirmationTimer starts from an
    /// empty bar.
    /// </summary>
    public void HideConfirmationTimer()
    {
        NavigationConfirmationGroup.alpha = 0;
        if (ConfirmationSlider.type == Image.Type.Filled)
        {
            ConfirmationSlider.fillAmount = 0f;
        }
    }

    public void ResetSpeedo()
    {
        SpeedoText.text = "0";
    }

    /// <summary>
    /// Cancelling before each tween means the most recent show or hide call wins. The off-track
    /// warning instead drops requests that arrive while it is tweening.
    /// </summary>
    public void ShowViewActivateText()
    {
        LeanTween.cancel(ViewActivatePromptGroup.gameObject);
        LeanTween.alphaCanvas(ViewActivatePromptGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void HideViewActivateText()
    {
        LeanTween.cancel(ViewActivatePromptGroup.gameObject);
        LeanTween.alphaCanvas(ViewActivatePromptGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void ShowViewExitPrompt()
    {
        LeanTween.cancel(ViewExitPromptGroup.gameObject);
        LeanTween.alphaCanvas(ViewExitPromptGroup, 1, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    public void HideViewExitPrompt()
    {
        LeanTween.cancel(ViewExitPromptGroup.gameObject);
        LeanTween.alphaCanvas(ViewExitPromptGroup, 0, 0.3f).setEaseOutSine().setIgnoreTimeScale(true);
    }

    /// <summary>
    /// Mathf.Abs keeps the readout positive when reversing. For example, a velo of -25 with factor
    /// 3.6 gives 25 × 3.6 = 90, then 90 × 0.6 = 54, shown as "54". The int cast truncates, so 54.9
    /// would also show 54.
    /// </summary>
    private void HandleSpeedometer()
    {
        if (speedoMeterType == SpeedoMeterType.RigidBody)
        {
            absVelo = Mathf.Abs(GameEntryPoint.EventManager.playerManager.drivetrain.velo);
        }
        else
        {
            absVelo = Mathf.Abs(GameEntryPoint.EventManager.playerManager.drivetrain.wheelTireVelo);
        }
        digitalSpeedoVelo = (absVelo * factor) * 0.6f;
        SpeedoText.text = ((int)digitalSpeedoVelo).ToString("0");
    }

}
