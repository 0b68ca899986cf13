using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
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
    }
}
