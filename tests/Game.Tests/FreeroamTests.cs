/*
 * Plays free roam scenes in the test host: collecting tapes and the van while driving, choosing an
 * area and weather in the free roam menu, taking a view in photo mode, and the statue cutscene
 * that leads into driving. Build sets the save flag and the free roam mode, class and car before
 * the stage scene is assembled. It then hands that scene to a callback so a test can place its
 * collectables. Once the scene is running, tests move the player car's transform directly and
 * advance frames, then read the HUD, the popups and the collectable manager's counts.
 */
using Rewired;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Type = CollectableManager.Collectables;

public class FreeroamTests : GameTest
{
    // Free roam in Finland, its intro already seen, in the first Group 2 car, as the menus leave it; more adds objects.
    private static void Build(System.Action<StageScene> more)
    {
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.FREEROAM);
        CarManager.SetChosenClass(Car.CarClass.GROUP_2);
        CarManager.SetChosenCar(0);
        // The callback runs after AddFreeroam, so added objects join a scene that already has free
        // roam in it.
        StageScene.Build(scene =>
        {
            scene.AddFreeroam();
            more(scene);
        });
    }

    [Fact]
    public void TwoTapesAndTheVanDrivenIntoAreCountedSavedAndShown()
    {
        Build(scene =>
        {
            // Tapes 0 and 3 and van 0 sit at 50, 100 and 150; the loop's 200 one-unit steps along
            // z, one frame each, carry the car past all three.
            scene.AddCollectable<CollectableControl>(Type.TAPE, 0, 50f);
            scene.AddCollectable<CollectableControl>(Type.TAPE, 3, 100f);
            scene.AddCollectable<CollectableControl>(Type.VAN, 0, 150f);
        });
        EventManager roam = StageScene.ToUnderway();
        Assert.IsType<FreeroamSceneManager>(roam);
        Transform car = roam.playerManager.PlayerObject.transform;
        for (int i = 0; i < 200; i++)
        {
            car.position += new Vector3(0f, 0f, 1f);
            EngineHost.RunFrames(1);
        }
        // Another 300 frames let pickups and popups finish before anything is checked.
        EngineHost.RunFrames(300);

        Assert.Equal(EventStatusEnums.EventStatus.UNDERWAY, roam.status);
        // The HUD counts pickups, not indices: tape 3 is gone from the scene, yet the first two
        // tape icons show 0.9 alpha and the third 0.17.
        Assert.False(GameObject.Find("TAPE_3"));
        FreeroamHudManager hud = Object.FindObjectOfType<FreeroamHudManager>();
        Assert.Equal(new[] { 0.9f, 0.9f, 0.17f }, System.Array.ConvertAll(hud.Tapes, t => t.color.a)[..3]);
        Assert.Equal(0.9f, hud.Van.color.a);
        Assert.StartsWith("2 ", Object.FindObjectOfType<FreeroamPopups>().tapeCollected.text);
        // The counts are read after ResetPlatform and must still hold two tapes and the one van
        // for Finland.
        ResetPlatform();
        CollectableManager collectables = GameModeManager.FreeroamManager.CollectableManager;
        Assert.Equal(2, collectables.GetTotalUnlocksOfTypeInArea(Type.TAPE, AreaManager.Areas.FINLAND));
        Assert.Equal(1, collectables.GetTotalUnlocksOfTypeInArea(Type.VAN, AreaManager.Areas.FINLAND));
        Assert.True(collectables.AreAllCollectablesOfTypeCollected(AreaManager.Areas.FINLAND, Type.VAN));
    }

    [Fact]
    public void MenuOffersOnlyTheLocationsWhoseAreaIsRegisteredWithTheirWeathersKeptOnALanguageRefreshThenLoadsTheChosenOne()
    {
        MenuScene.Load().SetFreeRoamGameMode();
        CustomButtonFreeRoam area = GameObject.Find(MenuScene.Panels + "/Main Menu/Free Roam/Buttons/Area").GetComponent<CustomButtonFreeRoam>();
        CustomButtonFreeRoam weather = GameObject.Find(MenuScene.Panels + "/Main Menu/Free Roam/Buttons/Weather").GetComponent<CustomButtonFreeRoam>();
        // The area list holds a single entry, so stepping right leaves the rally data's area at
        // Finland.
        area.Refresh();
        area.DoRightSelectedEvent();
        weather.Refresh();
        // A strings-only refresh must keep the full weather list for Finland.
        weather.Refresh(onlyRefreshStrings: true);
        Assert.Single(area.stringList);
        Assert.Equal(AreaManager.Areas.FINLAND, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);
        Assert.Equal(AreaManager.GetWeatherForCurrentArea(AreaManager.Areas.FINLAND).Count, weather.stringList.Count);
        // One step right sets the current stage's weather to Afternoon, and loading free roam then
        // asks the scene loader for scene 4.
        weather.DoRightSelectedEvent();
        Assert.Equal(ConditionTypes.Weather.Afternoon, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather);
        GameModeManager.FreeroamManager.LoadFreeRoam();
        Assert.Equal(4, SceneLoader.Instance.NavigateToScene);
    }

    [Fact]
    public void ViewTakenInItsTriggerPausesIntoPhotoModeAtTheViewAndCountsIt()
    {
        // The view with index 2 is placed at 30, and 30 frames with the car at z 30 bring its
        // prompt up to full alpha.
        Build(scene => scene.AddCollectable<ViewCollectableControl>(Type.VIEW, 2, 30f));
        EventManager roam = StageScene.ToUnderway();
        Transform car = roam.playerManager.PlayerObject.transform;
        car.position = new Vector3(0f, 0f, 30f);
        EngineHost.RunFrames(30);
        Assert.Equal(1f, roam.hudManager.ViewActivatePromptGroup.alpha);

        // Holding F for 60 frames takes the view: the event pauses, the car moves to (50, 0.75,
        // 30), the stage camera moves to (55, 2, 30), and the view is counted once for Finland.
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.F, 1f);
        EngineHost.RunFrames(60);
        Assert.Equal(EventStatusEnums.EventStatus.PAUSED, roam.status);
        Assert.Equal(new Vector3(50f, 0.75f, 30f), car.position);
        Assert.Equal(new Vector3(55f, 2f, 30f), GameObject.Find("Stage Camera").transform.position);
        Assert.Equal(1, GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(Type.VIEW, AreaManager.Areas.FINLAND));
        Assert.StartsWith("1 ", roam.hudManager.FreeroamViewHUD.viewCollected.text);

        // Leaving the view event makes driving resume within 60 frames.
        GameModeManager.instance.ViewEventManager.OnExitViewEvent();
        EngineHost.RunFrames(60);
        Assert.Equal(EventStatusEnums.EventStatus.UNDERWAY, roam.status);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void StatueCutscenePlaysOnceThroughItsTextsThenHandsOverTheCar(bool gameComplete)
    {
        // The cutscene is reached two ways: through the game-complete path with the first sixties
        // car, or through the introduction button with the first car chosen.
        if (gameComplete)
        {
            SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
            SaveGame.SetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 1);
            GameCompleteDataSetup.GoToGameCompleteCutscene(CarManager.SixtiesCarList[0]);
        }
        else
        {
            MenuScene.NewButton<CustomButtonFreeRoamIntro>("Introduction", null).BeginIntro();
            CarManager.SetChosenCar(0);
        }
        EngineHost.RunFrames(120);
        StageScene.Build(scene => scene.AddFreeroam());
        EngineHost.RunFrames(60);
        Text text = GameObject.Find("UI/Panels/IntroductionCutscene/Text").GetComponent<Text>();
        var shown = new System.Collections.Generic.HashSet<string>();
        // Space is held for one frame and released for twenty, and each text shown is recorded,
        // for up to 100 presses or until driving is underway; the set counts distinct texts, 11
        // for the complete cutscene and 16 for the introduction.
        for (int i = 0; i < 100 && GameEntryPoint.EventManager.status != EventStatusEnums.EventStatus.UNDERWAY; i++)
        {
            ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.Space, 1f);
            EngineHost.RunFrames(1);
            ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.Space, 0f);
            EngineHost.RunFrames(20);
            shown.Add(text.text);
        }
        Assert.Equal(EventStatusEnums.EventStatus.UNDERWAY, GameEntryPoint.EventManager.status);
        Assert.Equal(gameComplete ? 11 : 16, shown.Count);
        // Afterwards the Buddha object is hidden; after ResetPlatform, the saved flags show the
        // introduction as played and the complete cutscene as no longer due.
        Assert.False(Object.FindObjectOfType<GameIntroduction>().Buddha.activeSelf);
        ResetPlatform();
        Assert.Equal(1, SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION));
        Assert.Equal(0, SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE));
    }
}
