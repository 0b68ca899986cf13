/*
 * Drives the menu scenes end to end through the engine host. Keys go into Rewired's input as one
 * frame down and one frame up, and controls are reached by path below the menu's panel root. The
 * tests cover the chain of intro scenes, the panel stack and the selections it remembers, a
 * settings row's saved value and mixer level, the language switch, and a key remap that survives
 * an engine reset.
 */
using System.Linq;
using I2.Loc;
using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    private static void Press(KeyCode key)
    {
        // Holds the key at full value for one frame and then at zero for one frame, so the game
        // sees the down edge and the up edge on separate frames; each call advances two frames.
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 1f);
        EngineHost.RunFrames(1);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 0f);
        EngineHost.RunFrames(1);
    }

    private static T Find<T>(string path)
    {
        // Paths are relative to the panel root, so "Settings/Audio/Reset" becomes MenuScene.Panels
        // + "/Settings/Audio/Reset"; GameObject.Find returns null for a missing or inactive
        // object, and the test then ends with an exception here.
        return GameObject.Find(MenuScene.Panels + "/" + path).GetComponent<T>();
    }

    private static void Submit(string path)
    {
        // Sends the submit event straight to the control, as the submit button does for a selected
        // one, without moving the selection or running a frame.
        ExecuteEvents.Execute(GameObject.Find(MenuScene.Panels + "/" + path), new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
    }

    private static GameObject Selected
    {
        get { return EventSystem.current.currentSelectedGameObject; }
    }

    [Fact]
    public void LoadingScreenLoadsTheSplashWhichReachesTheMenuAtTheVideoEndOrOnAKey()
    {
        // Runs the chain once with the splash left to end by itself and once with Space pressed;
        // both must leave the splash for build index 1 within the same 40 frames.
        foreach (bool skip in new[] { false, true })
        {
            SceneLoader.LoadLevel(2);
            EngineHost.RunFrames(40);
            IntroScenes.Loading();
            EngineHost.RunFrames(70);
            // The loading step started from LoadLevel(2) must have brought up scene 2, the splash,
            // within its 70 frames.
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);

            IntroScenes.Splash();
            if (skip)
            {
                Input.PressKey(KeyCode.Space);
            }
            EngineHost.RunFrames(40);
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
            IntroScenes.Loading();
            EngineHost.RunFrames(70);
            // A second pass through the loading step must land on build index 3, the menu.
            Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        }
    }

    [Fact]
    public void MenuOpensOnTheIntroThenPanelsPushPopAndGoBackToTheirLastSelection()
    {
        PanelManager panels = MenuScene.Load();
        Assert.Equal(1, panels.GetPanelStackCount());
        Assert.Same(panels.FirstIntroPanel.FirstSelected, Selected);

        // Finishing the intro settings and adding the race panel is the route to the main panel,
        // whose introduction button is selected rather than the intro's first control.
        panels.OnIntroSettingsComplete();
        panels.AddRacePanel();
        Assert.Same(panels.IntroductionButton.gameObject, Selected);
        GameObject career = panels.MainPanel.transform.Find("Career").gameObject;
        // Career is selected by hand so the pop below can show that the stack restores the
        // selection held when the exit panel was pushed, not the main panel's first control.
        EventSystem.current.SetSelectedGameObject(career);
        panels.AddPanelAddToHistory(panels.ExitPanel);
        Assert.Same(panels.ExitPanel.FirstSelected, Selected);

        Press(KeyCode.Escape);
        Assert.Equal(2, panels.GetPanelStackCount());
        Assert.Same(career, Selected);
        Press(KeyCode.Escape);
        Press(KeyCode.Escape);
        Assert.Equal(2, panels.GetPanelStackCount());
        Assert.Same(panels.ExitPanel.FirstSelected, Selected);

        // The false argument pushes the car chooser without showing it: after 30 frames it counts
        // on the stack but stays transparent, and the selection does not move to it.
        panels.AddPanelAddToHistory(panels.CarChooserPanel, false);
        EngineHost.RunFrames(30);
        Assert.Equal(3, panels.GetPanelStackCount());
        Assert.Same(panels.ExitPanel.FirstSelected, Selected);
        Assert.Equal(0f, panels.CarChooserPanel.GetComponent<CanvasGroup>().alpha);
        // Back to the panel that was pushed unshown: its own first control, not another panel's.
        panels.AddPanelAddToHistory(panels.ExitPanel);
        Press(KeyCode.Escape);
        Assert.Same(panels.CarChooserPanel.FirstSelected, Selected);
    }

    [Fact]
    public void SettingsRowSavesAndAppliesItsChoiceAndResetRestoresThePageDefaults()
    {
        MenuScene.Load();
        EventSystem.current.SetSelectedGameObject(GameObject.Find(MenuScene.Panels + "/Settings/Audio/MasterVolume"));
        // One left step takes the master volume from its default of 10 down to 9. The mixer gets
        // 20·log10(volume/20) decibels, here 20·log10(0.45) ≈ -6.94 dB, checked to three decimal
        // places.
        Press(KeyCode.LeftArrow);
        SettingsManager.GetMasterAudioMixer().GetFloat(AudioMixerParameters.MasterMixerParameter, out float decibels);
        Assert.Equal(9, SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME));
        Assert.Equal(20f * Mathf.Log10(9f / 20f), decibels, 3);

        // Reset writes the page default back to both the save and the mixer; with 10 of 20 the
        // level returns to 20·log10(0.5) ≈ -6.02 dB.
        Submit("Settings/Audio/Reset");
        SettingsManager.GetMasterAudioMixer().GetFloat(AudioMixerParameters.MasterMixerParameter, out decibels);
        Assert.Equal(SettingsDefaultValues.MASTERVOLUME, SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME));
        Assert.Equal(20f * Mathf.Log10(0.5f), decibels, 3);
    }

    [Fact]
    public void LanguageRowSwitchesLanguageRefreshesMenuTextsAndRowsKeepTheirDefaults()
    {
        PanelManager panels = MenuScene.Load();
        // Free roam mode fills the free roam stage info text, which the language switch must then
        // translate again.
        panels.SetFreeRoamGameMode();
        try
        {
            EventSystem.current.SetSelectedGameObject(GameObject.Find(MenuScene.Panels + "/Settings/Graphics/QualityLevel"));
            // The quality level is moved off its default first, so the Graphics reset after the
            // language change has something to restore.
            Press(KeyCode.RightArrow);
            EventSystem.current.SetSelectedGameObject(GameObject.Find(MenuScene.Panels + "/Settings/Game/Language"));
            Press(KeyCode.RightArrow);
            Assert.Equal("de", LocalizationManager.CurrentLanguageCode);
            // The stage info text is rebuilt from the new language's "goals" entry, with the 0%
            // progress appended.
            Assert.Equal(LocalizationManager.GetTranslation("goals") + " | 0%", Find<DisplayStageInfoFreeroam>("Main Menu/Free Roam/StageInfo").PercentageText.text);

            Submit("Settings/Graphics/Reset");
            Assert.Equal(SettingsDefaultValues.QUALITY_LEVEL, QualitySettings.GetQualityLevel());
        }
        finally
        {
            // The language lives in the localization manager's static state, so English is put
            // back even when an assert fails; this keeps later tests in the language they expect.
            LocalizationManager.CurrentLanguageCode = LanguageCodes.ENGLISH;
        }
    }

    [Fact]
    public void RemapperPollsAPressedKeyRebindsItAndTheSavedBindingLoadsAgain()
    {
        MenuScene.Load();
        ReInput.SetInput(ControllerType.Joystick, 1, -1, 1f);
        Submit("Settings/ControlsSettings/Buttons/throttle");
        Text label = Find<Text>("Settings/ControlsSettings/Buttons/throttle/LabelText");
        Assert.Equal(ScriptLocalization.waiting, label.text);
        // One frame runs while the row shows the waiting text, so G goes down on a frame after the
        // remap began.
        EngineHost.RunFrames(1);
        Press(KeyCode.G);
        Assert.Equal("throttle", label.text);
        Assert.Equal("G", Find<Text>("Settings/ControlsSettings/Buttons/throttle/KeyboardDisplay/KeyCode").text);

        // Resetting the engine and loading the menu again shows that the binding was saved and not
        // just held in memory. Player 0's first keyboard map must hold exactly one Throttle button
        // map, since Single throws on none or several.
        EngineHost.Reset();
        MenuScene.Load();
        KeyboardMap map = ReInput.players.GetPlayer(0).controllers.maps.GetMaps<KeyboardMap>(0).First();
        Assert.Equal(KeyCode.G, map.GetButtonMapsWithAction(ReInput.mapping.GetAction("Throttle").id).Single().keyboardKeyCode);
        Assert.Equal("G", Find<Text>("Settings/ControlsSettings/Buttons/throttle/KeyboardDisplay/KeyCode").text);
    }
}
