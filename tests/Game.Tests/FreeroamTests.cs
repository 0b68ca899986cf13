using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Type = CollectableManager.Collectables;

public class FreeroamTests : StageTest
{
    [Fact]
    public void TwoTapesAndTheVanDrivenIntoAreCountedSavedAndShown()
    {
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.FREEROAM);
        CarManager.SetChosenClass(Car.CarClass.GROUP_2);
        CarManager.SetChosenCar(0);
        StageScene scene = StageScene.Build();
        scene.AddFreeroam();
        scene.AddCollectable<CollectableControl>(Type.TAPE, 0, 50f);
        scene.AddCollectable<CollectableControl>(Type.TAPE, 3, 100f);
        scene.AddCollectable<CollectableControl>(Type.VAN, 0, 150f);
        scene.Activate();
        EngineHost.RunFrames(60);
        EventManager roam = GameEntryPoint.EventManager;
        Assert.IsType<FreeroamSceneManager>(roam);
        roam.EndIntroCinematic();
        roam.GiveControlToPlayer(false);
        Transform car = roam.playerManager.PlayerObject.transform;
        for (int i = 0; i < 200; i++)
        {
            car.position += new Vector3(0f, 0f, 1f);
            EngineHost.RunFrames(1);
        }
        EngineHost.RunFrames(300);

        Assert.Equal(EventStatusEnums.EventStatus.UNDERWAY, roam.status);
        Assert.False(GameObject.Find("TAPE_3"));
        FreeroamHudManager hud = Object.FindObjectOfType<FreeroamHudManager>();
        Assert.Equal(new[] { 0.9f, 0.9f, 0.17f }, System.Array.ConvertAll(hud.Tapes, t => t.color.a)[..3]);
        Assert.Equal(0.9f, hud.Van.color.a);
        Assert.StartsWith("2 ", Object.FindObjectOfType<FreeroamPopups>().tapeCollected.text);
        ResetPlatform();
        CollectableManager collectables = GameModeManager.FreeroamManager.CollectableManager;
        Assert.Equal(2, collectables.GetTotalUnlocksOfTypeInArea(Type.TAPE, AreaManager.Areas.FINLAND));
        Assert.Equal(1, collectables.GetTotalUnlocksOfTypeInArea(Type.VAN, AreaManager.Areas.FINLAND));
    }

    [Fact]
    public void MenuOffersOnlyTheLocationsWhoseAreaIsRegisteredWithTheirWeathers()
    {
        MenuScene.Load().SetFreeRoamGameMode();
        CustomButtonFreeRoam area = GameObject.Find(MenuScene.Panels + "/Main Menu/Free Roam/Buttons/Area").GetComponent<CustomButtonFreeRoam>();
        CustomButtonFreeRoam weather = GameObject.Find(MenuScene.Panels + "/Main Menu/Free Roam/Buttons/Weather").GetComponent<CustomButtonFreeRoam>();
        area.Refresh();
        area.DoRightSelectedEvent();
        weather.Refresh();
        Assert.Single(area.stringList);
        Assert.Equal(AreaManager.Areas.FINLAND, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);
        Assert.Equal(AreaManager.GetWeatherForCurrentArea(AreaManager.Areas.FINLAND).Count, weather.stringList.Count);
    }
}
