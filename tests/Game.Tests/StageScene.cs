using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvoria;
using Cinemachine;
using Rewired;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The stage scene and the car prefab, made at the names and paths the game looks up, with the game's own
// components and their serialized fields wired as the scene holds them. Build() makes every root inactive,
// wires it, then activates the roots as a scene load does (its argument lets tests of other stage kinds add
// their objects first). Frames then run GameEntryPoint, which builds the EventManager.
public class StageScene
{
    public static readonly string[] ParticleEffects = { "GravelDust", "TarmacSmoke", "GravelWetMist", "TarmacWetMist",
        "CarDebris", "SnowCrashDust", "SnowCrashBalls", "EngineSteam", "EngineFire", "EngineFireSmoke", "Exhaust",
        "BackfireEffect", "GrassRoost", "GravelRoost", "SnowDust", "SnowRoost", "Sparks", "TarmacRoost", "WaterSplash",
        "BrakeRotorSparks", "GravelTireRoost", "TarmacTireRoost", "TarmacWetTireRoost", "SnowTireRoost", "WaterPuddleSpray" };
    public static readonly string[] LightEffects = { "HeadLightStock", "NightLight", "BackfireLight", "SparksLight", "BrakeLight" };

    public readonly List<GameObject> Roots = new List<GameObject>();
    public GameObject StageConfig, UI, Panels, StageCamera, Gates;

    // A custom rally of one stage on Finland's first stage in the first Group 2 car, as the menus leave it.
    public static void SetUpCustomRally(int stages = 1, ConditionTypes.Weather weather = ConditionTypes.Weather.Morning)
    {
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CUSTOM);
        CarManager.SetChosenClass(Car.CarClass.GROUP_2);
        CarManager.SetChosenCar(0);
        RallyData rally = GameModeManager.GetRallyDataCurrentGameMode();
        rally.SetStageCount(stages);
        for (int i = 0; i < stages; i++)
            rally.SetStage(i, AreaManager.GetStagesForArea(AreaManager.Areas.FINLAND)[0]);
        rally.SetWeatherForStage(0, weather);
        GameModeManager.RallyManager.SetLeaderboardStringsForStages();
        GameModeManager.RallyManager.isRallyInProgress = true;
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.GenerateDrivers(RallyData.NUM_AI_DRIVERS, 1, stages,
            GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name, Car.CarClass.GROUP_2, DriverSkillTables.AI_Skill.NORMAL);
    }

    // Loads the current stage's scene, then makes its objects; more (if given) adds or changes objects before
    // the scene activates.
    public static StageScene Build(Action<StageScene> more = null)
    {
        SceneManager.LoadScene(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().SceneConstant);
        EngineHost.RunFrames(1);
        StageScene scene = new StageScene();
        scene.AddAudio();
        scene.AddCarPrefab(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName);
        scene.AddStageConfig();
        scene.AddCamera();
        scene.AddUI();
        scene.AddCourse();
        scene.Root("EventSystem").AddComponent<EventSystem>();
        scene.Root("Terrain").AddComponent<Terrain>();
        scene.Root("GameEntryPoint").AddComponent<GameEntryPoint>();
        scene.Root("VibrationSingleton").AddComponent<VibrationSingleton>();
        more?.Invoke(scene);
        scene.Activate();
        return scene;
    }

    // Skips the intro, starts from the pre-stage screen and runs the countdown: the car is the player's.
    public static EventManager ToUnderway()
    {
        EngineHost.RunFrames(2);
        Press(KeyCode.Space);
        EngineHost.RunFrames(30);
        GameEntryPoint.EventManager.preStageScreen.StartStage();
        EngineHost.RunFrames(60 * 4);
        return GameEntryPoint.EventManager;
    }

    public static void Press(KeyCode key, int frames = 1)
    {
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 1f);
        EngineHost.RunFrames(frames);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 0f);
    }

    // Moves the car along the course, as the physics would, one step a frame.
    public static void DriveTo(float z, float step = 0.5f)
    {
        Transform car = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        while (Math.Abs(car.position.z - z) > step / 2f)
        {
            car.position += new Vector3(0f, 0f, Math.Sign(z - car.position.z) * step);
            EngineHost.RunFrames(1);
        }
    }

    // The first pad's left motor, as the stand-in holds it.
    public static float LeftMotor()
    {
        Joystick pad = ReInput.players.GetPlayer(0).controllers.Joysticks[0];
        return (float)typeof(Joystick).GetField("leftMotor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pad);
    }

    public void Activate()
    {
        foreach (GameObject root in Roots)
            root.SetActive(true);
    }

    public GameObject Root(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        Roots.Add(go);
        return go;
    }

    // A child at a path below parent (made as needed), optionally with components.
    public static GameObject Child(GameObject parent, string path, params Type[] components)
    {
        Transform t = parent.transform;
        foreach (string part in path.Split('/'))
        {
            Transform next = t.Find(part);
            if (next == null)
            {
                next = new GameObject(part).transform;
                next.parent = t;
                next.localPosition = Vector3.zero;
            }
            t = next;
        }
        foreach (Type c in components)
            t.gameObject.AddComponent(c);
        return t.gameObject;
    }

    public static T Add<T>(GameObject parent, string path) where T : Component
    {
        return Wire(Child(parent, path).AddComponent<T>());
    }

    // Fills the serialized fields that the scene holds as plain engine objects (texts, images, groups, buttons,
    // transforms, objects) and panels with children named after the fields; game components are wired by hand.
    public static T Wire<T>(T component) where T : Component
    {
        for (Type t = component.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                bool engineType = f.FieldType.Assembly == typeof(GameObject).Assembly || f.FieldType == typeof(Panel);
                if (!serialized || f.IsDefined(typeof(HideInInspector), false) || !engineType || f.GetValue(component) as UnityEngine.Object != null)
                    continue;
                if (f.FieldType == typeof(GameObject))
                    f.SetValue(component, Child(component.gameObject, f.Name));
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
                {
                    GameObject child = Child(component.gameObject, f.Name);
                    f.SetValue(component, child.GetComponents<Component>().FirstOrDefault(f.FieldType.IsInstanceOfType) ?? child.AddComponent(f.FieldType));
                }
            }
        return component;
    }

    // The audio controller prefab (its music category routed to the game's mixer) and the factory that loads it.
    public void AddAudio()
    {
        GameObject prefab = new GameObject("AudioController");
        prefab.SetActive(false);
        AudioMixer mixer = new AudioMixer("AudioMixer", AudioMixerParameters.EngineGroup, AudioMixerParameters.EffectsGroup);
        prefab.AddComponent<AudioController>().AudioCategories = new[]
            { new AudioCategory { Name = AudioItemIDConstants.Category_Music, audioMixerGroup = mixer.FindMatchingGroups("Master")[0] } };
        EngineHost.AddResource("Prefabs/Audio/AudioController", prefab);
        Root("AudioControllerFactory").AddComponent<AudioControllerFactory>();
    }

    public void AddStageConfig()
    {
        StageConfig = Root("StageConfig");
        StageConfig.AddComponent<StageTimerManager>();
        StageConfig.AddComponent<RigidbodyResetManager>();
        StageConfig.AddComponent<OutOfBoundsManager>();
        SceneryManager scenery = Add<SceneryManager>(StageConfig, "SceneryManager");
        GameObject weather = Root("Weather");
        foreach (string w in new[] { "Morning", "Afternoon", "Sunset", "Rain", "Night", "Fog" })
        {
            CustomEffectsForWeather effects = Child(weather, "General/" + w).AddComponent<CustomEffectsForWeather>();
            effects.SkyboxMaterial = new Material();
            PostProcessVolume volume = Child(effects.gameObject, "PostProcessing").AddComponent<PostProcessVolume>();
            volume.sharedProfile = new PostProcessProfile { settings = { new ColorGrading() } };
            typeof(SceneryManager).GetField("General" + w).SetValue(scenery, effects.gameObject);
        }
        GameObject road = Root("Road Network");
        Child(road, "Road Objects/1", typeof(MeshRenderer)).GetComponent<MeshRenderer>().sharedMaterial = new Material();
        Child(road, "Connection Objects");
    }

    public void AddCamera()
    {
        StageCamera = Root("Stage Camera");
        StageCamera.AddComponent<CarCameras>();
        StageCamera.AddComponent<CinemachineBrain>();
        StageCamera.AddComponent<EZCameraShake.CameraShaker>();
        StageCamera.AddComponent<CalvoriaPhotoMode>();
        GameObject main = Child(StageCamera, "Camera Main", typeof(Camera));
        main.tag = "MainCamera";
        PostProcessVolume volume = main.AddComponent<PostProcessVolume>();
        volume.sharedProfile = new PostProcessProfile();
        foreach (Type setting in typeof(PostProcessVolume).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(PostProcessEffectSettings))))
            volume.sharedProfile.settings.Add((PostProcessEffectSettings)Activator.CreateInstance(setting));
        CameraQualitySettings quality = main.AddComponent<CameraQualitySettings>();
        quality.MainLayer = main.AddComponent<PostProcessLayer>();
        quality.MainVolume = volume;
        quality.amplifyOcclusion = main.AddComponent<AmplifyOcclusionEffect>();
        quality.HxVolumetricCamera = main.AddComponent<HxVolumetricCamera>();
        quality.beautify = main.AddComponent<BeautifyEffect.Beautify>();
        GameObject replayCameras = Root("ReplayCameras");
        foreach (ReplayCameraType.CameraTypeBehaviour type in Enum.GetValues(typeof(ReplayCameraType.CameraTypeBehaviour)))
        {
            Child(replayCameras, type + "/Camera", typeof(CinemachineVirtualCamera), typeof(ReplayCameraType), typeof(UnityEngine.Playables.PlayableDirector))
                .GetComponent<ReplayCameraType>().cameraTypeBehaviour = type;
            Child(replayCameras, type + "/Path", typeof(CinemachineSmoothPath));
        }
        foreach (string effect in new[] { "RainParticles", "SnowParticles", "AirborneDust" })
            Child(StageCamera, "WeatherParticleEffects/" + effect, typeof(ParticleSystem));
    }

    public void AddUI()
    {
        UI = Root("UI");
        HudManager hud = Add<HudManager>(UI, "HUD");
        hud.replayControlsOverlay = Add<ReplayControlsOverlay>(UI, "HUD/ReplayControls");
        hud.replayControlsOverlay.gameObject.AddComponent<CanvasGroup>();
        Child(UI, "HUD/ReplayControls/Progress", typeof(Slider));
        PhotoModeEffectsManager effects = hud.photoModeEffectsManager = Add<PhotoModeEffectsManager>(UI, "HUD/PhotoModeEffects");
        effects.effectsProfile = new PostProcessProfile();
        foreach (FieldInfo f in typeof(PhotoModeEffectsManager).GetFields().Where(f => f.FieldType == typeof(PhotoEffectsSelectable)))
        {
            PhotoEffectsSelectable row = MenuScene.Row<PhotoEffectsSelectable>(f.Name, Child(effects.gameObject, "Effects").transform);
            row.effectsType = (PhotoEffectsSelectable.EffectsType)Enum.Parse(typeof(PhotoEffectsSelectable.EffectsType), f.Name.Replace("Selectable", ""));
            f.SetValue(effects, row);
        }
        Child(UI, "HUD/TimeHud/StageTime", typeof(Text));
        Child(UI, "HUD/Warnings/ResetCar/Text", typeof(Text));

        Panels = Child(UI, "Panels");
        PanelManager panelManager = Wire(Panels.AddComponent<PanelManager>());
        Child(Panels, "Settings");
        Child(Panels, "Main Menu");
        Child(Panels, "Stage/Intro/Intro Cinematic", typeof(Panel));
        panelManager.StageIntroCinematic = Add<StageIntroCinematic>(Panels, "Stage/Intro/Intro Cinematic");

        PreStageScreen preStage = Add<PreStageScreen>(Panels, "Stage/Intro/PreStageScreen");
        preStage.gameObject.AddComponent<Panel>();
        Panel service = AddServiceScreen();
        preStage.RepairsButton.onClick.AddListener(() => panelManager.AddPanelAddToHistory(service));
        preStage.RepairsPromptPanel = Add<Panel>(Panels, "Stage/Intro/RepairsPrompt");
        preStage.countdownTimer = Add<CountdownTimer>(Panels, "Stage/Intro/Countdown");
        PauseScreen pause = Add<PauseScreen>(Panels, "Stage/PauseScreen");
        pause.gameObject.AddComponent<Panel>();
        // The replay's and photo mode's panels call back when popped, as the scene wires them.
        hud.ReplayHudGroup.OnPanelPoppedEvent.AddListener(hud.replayControlsOverlay.ResolveOnPanelPopped);
        hud.PhotoModeEffectsPanel.OnPanelPoppedEvent.AddListener(effects.OnPanelPopped);
        pause.PhotoModePanel.OnPanelPoppedEvent.AddListener(pause.ResolveOnPanelPoppedForPhotoMode);
        Child(pause.RestartButton.gameObject, "LabelTextRestartsLeft", typeof(Text));
        PostStageScreen post = Add<PostStageScreen>(Panels, "Stage/StageOver/PostStageScreen");
        // The results are the stage's base panel: back from the replay HUD (the replay and the panel manager both go
        // back) stops there.
        post.gameObject.AddComponent<Panel>().IsBasePanel = true;
        Child(post.RestartButton.gameObject, "LabelTextRestartsLeft", typeof(Text));
        Child(post.ContinueButton.gameObject, "Label", typeof(Text));
        Wire(Entries(Child(Panels, "Stage/StageOver/ResultsScreen")).AddComponent<StageResults>());
        Entries(Child(Panels, "Leaderboard"));
    }

    // The service screen: a repair wheel per system, the auto-assign button and the time slots; set up when pushed.
    public Panel AddServiceScreen()
    {
        RepairsManagerUI repairs = Add<RepairsManagerUI>(Panels, "Stage/Intro/Repairs");
        foreach (string system in new[] { "Engine", "Radiator", "Gearbox", "Turbo", "Suspension", "Cleancar" })
        {
            CustomButtonRepairs button = Child(repairs.gameObject, "Buttons (VerticalLayout)/" + system + "/LabelText", typeof(Text))
                .transform.parent.gameObject.AddComponent<CustomButtonRepairs>();
            for (int i = 0; i < 5; i++)
                Child(button.gameObject, "Graphics/" + i, typeof(Image));
            typeof(RepairsManagerUI).GetField(system + "Condition").SetValue(repairs, button);
        }
        repairs.AutoAssignRepairsButton = Child(repairs.gameObject, "Buttons (VerticalLayout)/AutoAssign/LabelText", typeof(Text))
            .transform.parent.gameObject.AddComponent<CustomButtonAutoAssignRepairs>();
        for (int i = 0; i < 7; i++)
            Child(repairs.gameObject, "Buttons (VerticalLayout)/Time/Graphics/" + i, typeof(Image));
        Panel panel = repairs.gameObject.AddComponent<Panel>();
        panel.OnPanelPushedEvent.AddListener(repairs.Init);
        return panel;
    }

    // A results board: ten rows of texts and a flag, and the offline text beside it.
    public static GameObject Entries(GameObject screen)
    {
        Child(screen, "LeaderboardsOfflineText", typeof(Text));
        GameObject results = Child(screen, "Results");
        for (int i = 1; i <= 10; i++)
        {
            foreach (string text in new[] { "Rank", "Name", "Car", "Time", "TimeGap", "Notes" })
                Child(results, "Entry" + i + "/" + text, typeof(Text));
            Child(results, "Entry" + i + "/Country", typeof(Image));
        }
        return results;
    }

    // A crowd beside the road at z: its cheering root, a person to hit, a walking agent and the instanced crowd
    // that its field mapper sets on the ground (its sounds go through the audio controller that AddAudio's prefab
    // configures, so a scene loaded after the menu made an unconfigured one leaves it out).
    public GameObject AddCrowd(float z = 200f)
    {
        GameObject crowd = Root("Crowd");
        crowd.tag = "Crowd";
        crowd.transform.position = new Vector3(3f, 0f, z);
        GameObject person = Child(crowd, "Person", typeof(BoxCollider));
        person.tag = "Crowd_SFX";
        person.transform.position = new Vector3(1.5f, 0f, z);
        Child(crowd, "Agent").AddComponent<CrowdAgent>().transform.position = new Vector3(8f, 0f, z);
        CrowdMotivator motivator = Child(crowd, "Motivator").AddComponent<CrowdMotivator>();
        motivator._mapper = Child(crowd, "Motivator/Field").AddComponent<FieldMapper>();
        motivator._mapper.transform.position = new Vector3(10f, 0.5f, z - 5f);
        motivator._crowdPeople = new[] { Child(crowd, "Motivator/People/1"), Child(crowd, "Motivator/People/2") };
        motivator._crowdPeople[1].transform.position = new Vector3(7f, 3f, z);
        motivator._mesh = new Mesh();
        motivator._compute = new ComputeShader();
        motivator._material = new Material();
        motivator._settings = new MyCustomSettings();
        motivator._colorSettings = new CrowdColorSettings();
        return crowd;
    }

    // Spawn points, the intro camera points, the timing gates on the z axis (start 30, finish 390), waypoints
    // every 10 m from 0 to 400.
    public void AddCourse()
    {
        GameObject spawns = Root("SpawnPositions");
        Child(spawns, "SpawnPositionForward").transform.position = new Vector3(0f, 0f, 20f);
        Child(spawns, "SpawnPositionReverse").transform.position = new Vector3(0f, 0f, 400f);
        Child(spawns, "InitialCinematicCamera");
        for (int i = 1; i <= 5; i++)
            Child(spawns, "DollyCamera" + i);
        Gates = Root("TimingGateSensors");
        for (int i = 1; i <= 2; i++)
        {
            GameObject gate = Child(Gates, "TimingGateSensor" + i, typeof(BoxCollider), typeof(TimingGate));
            gate.GetComponent<BoxCollider>().isTrigger = true;
            gate.GetComponent<BoxCollider>().size = new Vector3(20f, 5f, 1f);
            gate.transform.position = new Vector3(0f, 0f, i == 1 ? 30f : 390f);
        }
        GameObject waypoints = Root("Waypoints Parent");
        for (int i = 0; i <= 40; i++)
            Child(waypoints, "Waypoint " + i).transform.position = new Vector3(0f, 0f, i * 10f);
    }

    // The car prefab, as the asset holds it: body, physics parts, controller, collider, wheels, headlight and
    // effects, with the effect prefabs its managers load.
    public void AddCarPrefab(string name)
    {
        GameObject car = new GameObject(name);
        car.SetActive(false);
        car.tag = "Car";
        car.layer = 9;
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 4f);
        Type[] parts = { typeof(Axles), typeof(Drivetrain), typeof(CarDynamics), typeof(AerodynamicResistance), typeof(Setup),
            typeof(SoundController), typeof(AxisCarController), typeof(Arcader), typeof(SkidmarksManager), typeof(PlayerCollider),
            typeof(ResetCar), typeof(PlayerVibrator) };
        foreach (Type part in parts)
            car.AddComponent(part);
        Material body = new Material { shader = Shader.Find("Custom/CarShader1") };
        Child(car, "Body", typeof(MeshRenderer)).GetComponent<MeshRenderer>().sharedMaterials = new[] { body, new Material { name = "BrakeLightEmissive" } };
        Child(car, "Collider");
        Axles axles = car.GetComponent<Axles>();
        Wheel[] wheels = new Wheel[4];
        string[] corners = { "FL", "FR", "RL", "RR" };
        for (int i = 0; i < 4; i++)
        {
            GameObject wheel = Child(car, "Wheels/Wheel" + corners[i], typeof(Wheel));
            wheel.transform.localPosition = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0f, i < 2 ? 1.3f : -1.3f);
            Child(wheel, "Wheel" + corners[i] + "/w" + i, typeof(MeshRenderer)).GetComponent<MeshRenderer>().sharedMaterial = body;
            wheels[i] = wheel.GetComponent<Wheel>();
        }
        axles.frontAxle = new Axle { leftWheel = wheels[0], rightWheel = wheels[1] };
        axles.rearAxle = new Axle { leftWheel = wheels[2], rightWheel = wheels[3] };
        car.GetComponent<PlayerVibrator>().axles = axles;
        car.GetComponent<SkidmarksManager>().skidmarks = new GameObject("Skidmarks").AddComponent<Skidmarks>();
        // The skid marks prefab that the manager references (an asset, not a scene object).
        EngineHost.AddResource("Skidmarks", car.GetComponent<SkidmarksManager>().skidmarks.gameObject);
        Wire(Child(car, "Lights/Headlight").AddComponent<HeadlightManager>());
        Child(car, "Lights/NightLight");
        ParticleManager particles = Wire(Child(car, "Effects").AddComponent<ParticleManager>());
        particles.EngineSteamPosition = Child(car, "Effects/Positions/EngineSteam").transform;
        Wire(Child(car, "Effects/Brakes/Front").AddComponent<BrakeEffects>());
        EngineHost.AddResource("Prefabs/Cars/" + name + "/" + name, car);

        foreach (string effect in ParticleEffects)
            AddEffect("Prefabs/CarEffects/Particles/" + effect, typeof(ParticleSystem));
        foreach (string effect in LightEffects)
            AddEffect("Prefabs/CarEffects/Lights/" + effect, typeof(Light), typeof(HxVolumetricLight));
        AddEffect("Prefabs/CarEffects/TouchReact/TrailRenderer_TouchReact", typeof(TrailRenderer));
    }

    // Free roam's parts: no timing gates; the mode's manager with its view events, the HUD's collectable counts and
    // popups, and the statue cutscene with its texts, letterbox and notification.
    public void AddFreeroam()
    {
        Roots.Remove(Gates);
        UnityEngine.Object.Destroy(Gates);
        GameObject modes = Root("GameModeManager");
        modes.AddComponent<GameModeManager>().ViewEventManager = modes.AddComponent<ViewEventManager>();
        HudManager hud = UI.transform.Find("HUD").GetComponent<HudManager>();
        FreeroamHudManager counts = Add<FreeroamHudManager>(hud.FreeroamHudGroup.gameObject, "Collectables");
        counts.Tapes = Enumerable.Range(0, 5).Select(i => Child(counts.gameObject, "Tape" + i, typeof(Image)).GetComponent<Image>()).ToArray();
        counts.Viewpoints = Enumerable.Range(0, 5).Select(i => Child(counts.gameObject, "View" + i, typeof(Image)).GetComponent<Image>()).ToArray();
        counts.RALLY = Enumerable.Range(0, 5).Select(i => Child(counts.gameObject, "Letter" + i, typeof(Text)).GetComponent<Text>()).ToArray();
        Add<FreeroamPopups>(hud.FreeroamPopups.gameObject, "Popups");
        hud.FreeroamViewHUD = Add<FreeroamViewHUD>(hud.FreeroamViewHUDGroup.gameObject, "Popups");
        Wire(Root("GameIntroduction").AddComponent<GameIntroduction>()).Buddha.transform.position = new Vector3(0f, 0f, 30f);
        Child(UI, "HUD/Notifications", typeof(CanvasGroup));
        Child(UI, "HUD/Notifications/Background", typeof(Image));
        Child(Panels, "IntroductionCutscene", typeof(Panel));
        Child(Panels, "IntroductionCutscene/Text", typeof(Text));
        Child(Panels, "Letterbox", typeof(CanvasGroup));
    }

    // The rally school in Finland's free-roam scene: each lesson with its spawn point, the slides, a cone beside the
    // road, the cone reset and the out-of-bounds cannon at the centre.
    public void AddRallySchool()
    {
        AddFreeroam();
        GameObject school = Root("RallySchool");
        foreach (RallySchoolLesson.LessonType type in Enum.GetValues(typeof(RallySchoolLesson.LessonType)))
        {
            Child(school, type.ToString()).AddComponent<RallySchoolLesson>().lessonType = type;
            Child(school, type + "/SpawnPosition").transform.position = new Vector3(100f * (int)type, 0f, 50f);
        }
        Child(school, "Powerpoint").AddComponent<RallySchoolPowerpoint>();
        Child(school, "Powerpoint/PowerPointText", typeof(Text));
        GameObject cone = Child(school, "Cone", typeof(Rigidbody), typeof(BoxCollider));
        cone.tag = "Cone_SFX";
        cone.transform.position = new Vector3(5f, 0f, 60f);
        school.AddComponent<RallySchoolConeReset>();
        school.AddComponent<RallySchoolOutOfBoundsCannon>();
    }

    // A collectable of the type and index, its trigger across the road at z (a view's on its child, where it is
    // taken; the car's and camera's spots for the view to the side).
    public T AddCollectable<T>(CollectableManager.Collectables type, int index, float z) where T : CollectableControl
    {
        GameObject go = Root(type + "_" + index);
        go.transform.position = new Vector3(0f, 0f, z);
        T collectable = Wire(go.AddComponent<T>());
        collectable.type = type;
        collectable.index = index;
        BoxCollider box = (collectable is ViewCollectableControl ? Child(go, "Trigger", typeof(ViewTrigger)) : go).AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(20f, 5f, 2f);
        if (collectable is ViewCollectableControl view)
        {
            view.viewCarPosition.position = new Vector3(50f, 0f, z);
            view.viewCameraPosition.position = new Vector3(55f, 2f, z);
        }
        return collectable;
    }

    public static void AddEffect(string path, params Type[] components)
    {
        GameObject effect = new GameObject(path.Split('/').Last());
        effect.SetActive(false);
        foreach (Type c in components)
            effect.AddComponent(c);
        EngineHost.AddResource(path, effect);
    }
}
