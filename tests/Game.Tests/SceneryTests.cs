/*
 * Builds custom stages in chosen weather and checks what the scenery, car and crowd do. The wet
 * stage adds a crowd at z = 100. A two-stage rally follows the car's dirt through Continue into
 * memory and the save file. The theory checks the headlight alone, built from its effect prefab.
 */
using Rewired;
using UnityEngine;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class SceneryTests : GameTest
{
    [Fact]
    public void WetStageSetsItsWeatherAndLightsTheCrowdReactsAndTheCarGetsDirty()
    {
        StageScene.SetUpCustomRally(weather: ConditionTypes.Weather.Rain);
        Transform crowd = null;
        StageScene scene = StageScene.Build(s => crowd = s.AddCrowd(100f).transform);
        EventManager stage = StageScene.ToUnderway();
        Assert.Equal(Status.UNDERWAY, stage.status);
        Transform car = stage.playerManager.PlayerObject.transform;

        // Rain must enable the rain scenery object and not the morning one. It must also set the
        // road material's rain keyword, play the rain particles, add the wet-gravel mist and light
        // the headlight at 1.7.
        Assert.True(stage.sceneryManager.GeneralRain.activeSelf);
        Assert.False(stage.sceneryManager.GeneralMorning.activeSelf);
        Assert.True(GameObject.Find("Road Network/Road Objects/1").GetComponent<Renderer>().material.IsKeywordEnabled("_RAIN_ON"));
        Assert.True(GameObject.Find("WeatherParticleEffects/RainParticles").GetComponent<ParticleSystem>().isPlaying);
        Assert.NotNull(car.Find("Effects/GravelWetMist(Clone)"));
        Light headlight = car.Find("Lights/Headlight").GetComponentInChildren<Light>();
        Assert.True(headlight.enabled);
        Assert.Equal(1.7f, headlight.intensity);

        stage.playerManager.playerRigidBody.velocity = new Vector3(0f, 0f, 30f);
        // The car moves 0.5 m each frame while its velocity is held at 30 m/s, past the crowd at z
        // = 100 until z reaches 120.
        while (car.position.z < 120f)
        {
            car.position += new Vector3(0f, 0f, 0.5f);
            EngineHost.RunFrames(1);
        }
        // The crowd's sound must sit at 0.9 to three digits, and the agent placed at x = 8 must
        // have moved past 10. Person 2, placed at y = 3, ends up inactive at y = 0.5, the height
        // AddCrowd gives the field.
        Assert.Equal(0.9f, crowd.GetComponentInChildren<AudioSource>().volume, 3);
        Assert.True(crowd.Find("Agent").position.x > 10f);
        Transform person = crowd.Find("Motivator/People/2");
        Assert.False(person.gameObject.activeSelf);
        Assert.Equal(0.5f, person.position.y);
        // The dirt must be above zero and be the value written to the body material's _Dirtyness.
        float dirt = stage.playerManager.dirtynessManager.GetDirtyness();
        Assert.True(dirt > 0f);
        Assert.Equal(dirt, car.Find("Body").GetComponent<MeshRenderer>().sharedMaterial.GetFloat("_Dirtyness"));

        // S and C are held together for two frames. Then the brake-light material's emission red
        // must be 1.5 and the saved camera preset must be 1, with the stage camera on and its
        // Cinemachine brain off.
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.S, 1f);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)KeyCode.C, 1f);
        EngineHost.RunFrames(2);
        Assert.Equal(1.5f, car.Find("Body").GetComponent<MeshRenderer>().sharedMaterials[1].GetColor("_EmissionColor").r);
        Assert.Equal(1, SaveGame.GetInt(SaveConstants.SETTINGS_CAMERA_PRESET));
        Assert.True(stage.cameraManager.stageCamera.enabled);
        Assert.False(scene.StageCamera.GetComponent<Cinemachine.CinemachineBrain>().enabled);
    }

    [Fact]
    public void DirtAtTheFinishGoesOnToTheNextStageAndTheSaveHoweverLongTheReplayPlays()
    {
        // Two stages, so Continue has a next stage to go to. The 300 frames of replay before it
        // are the "however long" in the test name.
        StageScene.SetUpCustomRally(2);
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        stage.playerManager.playerRigidBody.velocity = new Vector3(0f, 0f, 30f);
        StageScene.DriveTo(400f);
        float finish = stage.playerManager.dirtynessManager.GetDirtyness();
        Assert.True(finish > 0.005f);

        EngineHost.RunFrames(60 * 5);
        stage.postStageScreen.Continue();
        EngineHost.RunFrames(1);
        // The finishing dirt must reach both the in-memory season and the custom-event season
        // file, within 0.0002.
        Assert.Equal(finish, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Dirtyness, 0.0002f);
        Assert.Equal(finish, SaveManager.LoadSeasonData(SaveManager.customEventSeasonFilePath).SelectedCar.performancePartsCondition.Dirtyness, 0.0002f);
    }

    /// <summary>
    /// Each row gives the weather, whether the light is on and its intensity. One knock multiplies
    /// a lit headlight by 0.9, so fog's 0.4 becomes 0.36, while an unlit one stays the same.
    /// </summary>
    [Theory]
    [InlineData(ConditionTypes.Weather.Night, true, 1f)]
    [InlineData(ConditionTypes.Weather.Fog, true, 0.4f)]
    [InlineData(ConditionTypes.Weather.Morning, false, 1f)]
    public void HeadlightsShineInTheDarkDimmedInFogAndFadeWithEachKnock(ConditionTypes.Weather weather, bool on, float intensity)
    {
        StageScene.SetUpCustomRally(weather: weather);
        StageScene.AddEffect("Prefabs/CarEffects/Lights/HeadLightStock", typeof(Light), typeof(HxVolumetricLight));
        HeadlightManager headlights = StageScene.Wire(new GameObject("Headlight").AddComponent<HeadlightManager>());
        headlights.Init(weather);
        Light light = headlights.GetComponentInChildren<Light>();
        Assert.Equal(on, light.enabled);
        Assert.Equal(intensity, light.intensity);
        headlights.ReduceHeadlightStrength();
        Assert.Equal(on ? intensity * 0.9f : intensity, light.intensity, 5);
    }
}
