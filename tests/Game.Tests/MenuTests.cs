using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    private static void Press(KeyCode key)
    {
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 1f);
        EngineHost.RunFrames(1);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 0f);
        EngineHost.RunFrames(1);
    }

    private static GameObject Selected
    {
        get { return EventSystem.current.currentSelectedGameObject; }
    }

    [Fact]
    public void LoadingScreenLoadsTheSplashWhichReachesTheMenuAtTheVideoEndOrOnAKey()
    {
        foreach (bool skip in new[] { false, true })
        {
            SceneLoader.LoadLevel(2);
            EngineHost.RunFrames(40);
            IntroScenes.Loading();
            EngineHost.RunFrames(70);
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
            Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        }
    }

    [Fact]
    public void MenuOpensOnTheIntroThenPanelsPushPopAndGoBackToTheirLastSelection()
    {
        PanelManager panels = MenuScene.Load();
        Assert.Equal(1, panels.GetPanelStackCount());
        Assert.Same(panels.FirstIntroPanel.FirstSelected, Selected);

        panels.OnIntroSettingsComplete();
        panels.AddRacePanel();
        Assert.Same(panels.IntroductionButton.gameObject, Selected);
        GameObject career = panels.MainPanel.transform.Find("Career").gameObject;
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

        panels.AddPanelAddToHistory(panels.CarChooserPanel, false);
        EngineHost.RunFrames(30);
        Assert.Equal(3, panels.GetPanelStackCount());
        Assert.Same(panels.ExitPanel.FirstSelected, Selected);
        Assert.Equal(0f, panels.CarChooserPanel.GetComponent<CanvasGroup>().alpha);
    }
}
