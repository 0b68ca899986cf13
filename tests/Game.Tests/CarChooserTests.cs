/*
 * Plays the car chooser as a player would: each choice is a right-arrow press on a selected row,
 * fed through Rewired. The choices are read back from the current game mode's season. The panel is
 * then left and reopened to check that its rows show them again. Finally the event is begun, to
 * check that the first Finland stage loads with the chosen car.
 */
using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class CarChooserTests : GameTest
{
    private static void PressRight(Component row)
    {
        EventSystem.current.SetSelectedGameObject(row.gameObject);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.RightArrow, 1f);
        EngineHost.RunFrames(1);
        // Released for a frame, so consecutive calls count as separate presses.
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.RightArrow, 0f);
        EngineHost.RunFrames(1);
    }

    [Fact]
    public void ClassCarAndLiveryChosenAreShownAgainWhenReopenedThenTheEventBegins()
    {
        PanelManager panels = MenuScene.Load();
        StageScene.SetUpCustomRally();
        CarChooserHelper chooser = panels.CarChooserPanel.GetComponent<CarChooserHelper>();
        panels.AddPanelAddToHistory(panels.CarChooserPanel);
        chooser.InitDisplayClass();
        PressRight(chooser.ClassButton);
        PressRight(chooser.LiveryButton);
        PressRight(chooser.LiveryButton);
        Season season = GameModeManager.GetSeasonDataCurrentGameMode();
        Assert.Equal(Car.CarClass.GROUP_B, season.CarClass);
        Assert.Equal("Car_Metro", season.SelectedCar.prefabName);
        Assert.Equal(LiveryManager.GenericTextures[2], season.SelectedCar.livery.TextureFileName);

        panels.GoBack();
        panels.AddPanelAddToHistory(panels.CarChooserPanel);
        chooser.InitDisplayClass();
        // One press on the class row and two on the livery row left indices 1 and 2, which
        // InitDisplayClass shows again on reopening.
        Assert.Equal(1, chooser.ClassButton.index);
        Assert.Equal(2, chooser.LiveryButton.index);
        Assert.Equal(Car.CarClass.GROUP_B, season.CarClass);

        chooser.LiveryButton.BeginEvent();
        EngineHost.RunFrames(40);
        IntroScenes.Loading();
        EngineHost.RunFrames(70);
        Assert.Equal(AreaManager.GetStagesForArea(AreaManager.Areas.FINLAND)[0].SceneConstant, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("the 4r6", season.DriverList.Find(d => d.isPlayer).CarName);
    }
}
