/*
 * Load switches to the menu scene, builds every root, activates them in list order and runs a
 * frame, then returns the PanelManager that GameEntryPoint exposes. Root makes the inactive tops,
 * and Node, Add, Label, NewPanel, NewButton and Row build the children beneath them. Each screen
 * builder receives the PanelManager or UpdateLocalizationUI it wires and sets their fields as it
 * goes. StageScene's Child, Wire and Entries build the screens shared with stage scenes.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds the main menu scene (build index 3) as Unity holds it: the objects at the names and paths
// that the menu code looks up, with the game's own components and serialized fields wired. Roots
// are built inactive and woken together at the end, so every Awake finds its fields set, as after a
// scene load. Each part is a public method; a test of another menu adds its part to Load.
public static class MenuScene
{
    /// <summary>
    /// The path to the node that UI builds: the Panels child of the UI root.
    /// </summary>
    public const string Panels = "UI/Panels";

    public static PanelManager Load()
    {
        // SceneManager.LoadScene takes effect on the next frame, so one frame runs before any root
        // is created; roots built earlier would belong to the scene being left.
        SceneManager.LoadScene(Scenes.MAIN_MENU);
        EngineHost.RunFrames(1);
        // List order is wake order at activation, so GameEntryPoint, added last, wakes after every
        // other root here.
        List<GameObject> roots = new List<GameObject>
        {
            Root("EventSystem", typeof(EventSystem)),
            Root("GameModeManager", typeof(GameModeManager)),
            Root("VibrationSingleton", typeof(VibrationSingleton)),
            MainCamera(),
            Dioramas(),
            UI(),
            CarChooser(),
            Root("GameEntryPoint", typeof(GameEntryPoint), typeof(SettingsManager), typeof(CheckSteamLanguage)),
        };
        roots.ForEach(r => r.SetActive(true));
        // This frame runs the Start calls of the woken components before PanelManager is read.
        EngineHost.RunFrames(1);
        return GameEntryPoint.PanelManager;
    }

    /// <summary>
    /// Created inactive before any component is added, so the components' Awake waits until the
    /// root is activated.
    /// </summary>
    public static GameObject Root(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        Array.ForEach(components, c => go.AddComponent(c));
        return go;
    }

    /// <summary>
    /// Not deactivated itself: its components wait only while an ancestor is inactive, and wake as
    /// they are added under an active parent.
    /// </summary>
    public static GameObject Node(string name, Transform parent, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        Array.ForEach(components, c => go.AddComponent(c));
        return go;
    }

    public static T Add<T>(string name, Transform parent) where T : Component
    {
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// With a term, a Localize component takes that term; without one the Text stays plain.
    /// </summary>
    public static Text Label(string name, Transform parent, string term = null)
    {
        Text text = Add<Text>(name, parent);
        if (term != null)
        {
            text.gameObject.AddComponent<Localize>().mTerm = term;
        }
        return text;
    }

    public static Panel NewPanel(string name, Transform parent, bool isBasePanel = false)
    {
        Panel panel = Add<Panel>(name, parent);
        // Only the Demo panel is built as a base panel here.
        panel.IsBasePanel = isBasePanel;
        return panel;
    }

    // A button control (CustomButton and kin): its label child.
    public static T NewButton<T>(string name, Transform parent) where T : Selectable
    {
        T button = Add<T>(name, parent);
        // The child is named LabelText; OnlineEvent finds the play button's label by that name.
        Label("LabelText", button.transform);
        return button;
    }

    // A left/right option control (CustomSelectable, MultiGraphicCustomButton): label, option text, arrows.
    public static T Row<T>(string name, Transform parent) where T : Selectable
    {
        T row = NewButton<T>(name, parent);
        // MenuControlTests gives its wheel a child of the same name, InteractiveText, for the
        // option text.
        Label("InteractiveText", row.transform);
        Add<Image>("LArrow", row.transform);
        Add<Image>("RArrow", row.transform);
        return row;
    }

    public static GameObject MainCamera()
    {
        GameObject camera = Root("Main Camera", typeof(Camera), typeof(CameraMoverMainMenu));
        // Camera.main finds an enabled camera by this tag.
        camera.tag = "MainCamera";
        return camera;
    }

    public static GameObject Dioramas()
    {
        GameObject root = Root("Dioramas");
        DioramaManager dioramas = root.AddComponent<DioramaManager>();
        dioramas.FinlandDiorama = Node("Finland", root.transform);
        dioramas.CarUnlockedDiorama = Node("CarUnlocked", root.transform);
        dioramas.VegetationSystem = Node("VegetationSystem", root.transform);
        dioramas.ConfettiForRallyComplete = Add<ParticleSystem>("Confetti", root.transform);
        return root;
    }

    // The menu's car models: CarModels/<class folder>/<1..n>, n covering the CarManager list and
    // the cars that Awake hides by number.
    public static GameObject CarChooser()
    {
        GameObject root = Root("CarChooser");
        Transform models = Node("CarModels", root.transform).transform;
        // Makes nodes named 1 up to the larger of the list's count and least: a list of 3 with
        // least 5 gives 1 to 5, and an empty list with no least gives none.
        GameObject Folder(string folder, List<Car> cars, int least = 0)
        {
            Transform t = Node(folder, models).transform;
            for (int i = 1; i <= Math.Max(cars.Count, least); i++)
            {
                Node(i.ToString(), t);
            }
            return t.gameObject;
        }
        CarChooserManager chooser = root.AddComponent<CarChooserManager>();
        // 60s and GroupB get at least 5 and 13 nodes, whatever their list lengths.
        chooser.SixtiesGameObject = Folder("60s", CarManager.SixtiesCarList, 5);
        chooser.SeventiesGameObject = Folder("70s", CarManager.SeventiesCarList);
        chooser.EightiesGameObject = Folder("80s", CarManager.EightiesCarList);
        chooser.GroupBGameObject = Folder("GroupB", CarManager.GroupBCarList, 13);
        chooser.GroupSGameObject = Folder("GroupS", CarManager.GroupSCarList);
        chooser.GroupAGameObject = Folder("GroupA", CarManager.GroupACarList);
        chooser.Bonus_VansGameObject = Folder("BonusVans", CarManager.BonusVanCarList);
        chooser.Bonus_PiaggiosGameObject = Folder("BonusPiaggios", CarManager.BonusPiaggioCarList);
        chooser.Bonus_DakarsGameObject = Folder("BonusDakar", CarManager.BonusDakarCarList);
        chooser.Bonus_LoggingGameObject = Folder("BonusLogging", CarManager.BonusLoggingCarList);
        // The camera targets get no field; they exist only under these names.
        Node("CarCameraTarget", root.transform);
        Node("RallyCompleteCameraTarget", root.transform);
        chooser.DefaultLocation = Node("DefaultLocation", root.transform).transform;
        chooser.CarUnlockedLocation = Node("CarUnlockedLocation", root.transform).transform;
        chooser.Bonus1UnlockedLocation = Node("Bonus1UnlockedLocation", root.transform).transform;
        chooser.Bonus2UnlockedLocation = Node("Bonus2UnlockedLocation", root.transform).transform;
        chooser.CarUnlockBox = Node("CarUnlockBox", root.transform);
        chooser.BonusUnlockBox1 = Node("BonusUnlockBox1", root.transform);
        chooser.BonusUnlockBox2 = Node("BonusUnlockBox2", root.transform);
        chooser.LeavesForCarChooser = Add<ParticleSystem>("Leaves", root.transform);
        return root;
    }

    // UI/Panels holds the PanelManager and UpdateLocalizationUI, with the menu, settings and the
    // (inactive) stage panels beneath it.
    public static GameObject UI()
    {
        GameObject ui = Root("UI");
        GameObject panels = Node("Panels", ui.transform, typeof(Canvas));
        PanelManager manager = panels.AddComponent<PanelManager>();
        // UpdateLocalizationUI shares the Panels node with PanelManager; the builders below fill
        // its fields.
        UpdateLocalizationUI localization = panels.AddComponent<UpdateLocalizationUI>();
        manager.PanelsCanvas = panels.GetComponent<Canvas>();
        // The HUD canvas and InStageBG hang from the UI root beside Panels, not under it.
        manager.HUDCanvas = Add<Canvas>("HUD", ui.transform);
        manager.InStageCanvas = Add<CanvasGroup>("InStageBG", ui.transform);
        MainMenu(manager, localization, Node("Main Menu", panels.transform).transform);
        Settings(localization, Node("Settings", panels.transform).transform);
        Stage(localization, Node("Stage", panels.transform).transform);
        StageScene.Entries(Node("Leaderboard", panels.transform));
        return ui;
    }

    public static void MainMenu(PanelManager manager, UpdateLocalizationUI localization, Transform menu)
    {
        manager.DemoPanel = NewPanel("Demo", menu, true);
        manager.DemoPanel.FirstSelected = NewButton<CustomButton>("Play", manager.DemoPanel.transform).gameObject;
        manager.FirstIntroPanel = NewPanel("FirstIntro", menu);
        manager.FirstIntroPanel.FirstSelected = NewButton<CustomButton>("Continue", manager.FirstIntroPanel.transform).gameObject;
        manager.MainPanel = NewPanel("Main", menu);
        manager.IntroductionButton = NewButton<CustomButton>("Introduction", manager.MainPanel.transform);
        // Links Introduction and the eight buttons into a column: each new button takes the
        // previous one as its up link and becomes that one's down link, which keeps its own up
        // link. Settings, the last, has no down link.
        Selectable previous = manager.IntroductionButton;
        foreach (string name in new[] { "Career", "Free Roam", "Custom Rally", "Time Attack", "Daily", "Weekly", "Leaderboards", "Settings" })
        {
            CustomButton button = NewButton<CustomButton>(name, manager.MainPanel.transform);
            previous.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = previous.navigation.selectOnUp, selectOnDown = button };
            button.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = previous };
            previous = button;
        }
        // Career, not Introduction, is selected first; Transform.Find with a plain name searches
        // only direct children, so it meets the Main panel's buttons.
        manager.MainPanel.FirstSelected = manager.MainPanel.transform.Find("Career").gameObject;
        manager.ExitPanel = NewPanel("Exit", menu);
        manager.ExitPanel.FirstSelected = NewButton<CustomButton>("No", manager.ExitPanel.transform).gameObject;
        // The panel ChooseCar returns is also where Career's Continue leads.
        manager.CarChooserPanel = ChooseCar(menu);
        Career(manager, menu);
        manager.CareerSeasonInProgressPanel = NewPanel("SeasonInProgress", menu);
        localization.ContinueSeasonScreen = Add<ContinueSeasonScreen>("ContinueSeason", manager.CareerSeasonInProgressPanel.transform);
        localization.ContinueSeasonScreen.SeasonText = Label("SeasonText", localization.ContinueSeasonScreen.transform);
        localization.CustomButtonFreeRoam = FreeRoam(menu);
        localization.CustomButtonEvents_TimeChaser = TimeAttack(menu);
        // Find on MainPanel returns the Custom Rally button, not the panel of the same name that
        // CustomRally builds under menu; the button's CheckRallyInProgress gets that panel.
        manager.MainPanel.transform.Find("Custom Rally").gameObject.AddComponent<CheckRallyInProgress>().CustomEventPanel = CustomRally(menu);
        // One panel each for the daily and weekly events, each with the event component of its
        // type.
        OnlineEvent<DailyEvent>("Daily Event", menu);
        OnlineEvent<WeeklyEvent>("Weekly Event", menu);
        Panel leaderboards = NewPanel("Leaderboards", menu);
        // Both leaderboard filter rows share the Leaderboards panel and are handed to
        // UpdateLocalizationUI.
        localization.CustomButtonLeaderboardFilter = Row<CustomButtonLeaderboardFilter>("Filter (Button)", leaderboards.transform);
        localization.CustomSelectableLeaderboardFilter = Row<CustomSelectableLeaderboardFilter>("Filter", leaderboards.transform);
    }

    // Career: the classes dashboard beside SeasonDashboardUI, whose Group<X>/Seasons hold a button per
    // season; the difficulty settings that lead to the car chooser; the unlock, rally-complete,
    // results and standings screens that follow a rally.
    public static void Career(PanelManager manager, Transform menu)
    {
        manager.CareerClassesDashboardPanel = NewPanel("ClassesDashboard", menu);
        // The dashboard node is a menu sibling of the classes dashboard; the six group panels go
        // under it.
        SeasonDashboardUI dashboard = manager.SeasonDashboardUI = Add<SeasonDashboardUI>("SeasonDashboard", menu);
        foreach (Car.CarClass carClass in new[] { Car.CarClass.GROUP_2, Car.CarClass.GROUP_3, Car.CarClass.GROUP_4, Car.CarClass.GROUP_B, Car.CarClass.GROUP_S, Car.CarClass.GROUP_A })
        {
            // The enum name after its six-character GROUP_ prefix names the group: GROUP_B gives
            // GroupB, and GROUP_2 gives Group2.
            string group = "Group" + carClass.ToString().Substring(6);
            Panel panel = NewPanel(group, dashboard.transform);
            // Sets PanelManager's public field named for the group, such as
            // GroupBCareerDashboardPanel; a name with no such field makes GetField return null and
            // SetValue throw.
            typeof(PanelManager).GetField(group + "CareerDashboardPanel").SetValue(manager, panel);
            CustomButtonCareerClass classButton = Add<CustomButtonCareerClass>(group, manager.CareerClassesDashboardPanel.transform);
            classButton.CarClass = carClass;
            Array.ForEach(new[] { "Class", "SeasonInProgress" }, text => Label(text, classButton.transform));
            Array.ForEach(new[] { "LockedIcon", "ClassImage" }, image => Add<Image>(image, classButton.transform));
            // panel is declared inside the loop body, so each class button's listener opens its
            // own group's panel, then refreshes the dashboard.
            classButton.onClick.AddListener(() => { manager.AddPanelAddToHistory(panel); dashboard.Init(); });
            // Five per class, each with its text and image children at these paths, some of them
            // through a Standing node.
            for (int i = 1; i <= 5; i++)
            {
                GameObject season = StageScene.Child(panel.gameObject, "Seasons/Season" + i, typeof(CustomButtonSeason));
                Array.ForEach(new[] { "Year", "StageWins", "Restarts", "Standing/OverallStanding", "Standing/OverallStandingShadow" }, text => StageScene.Child(season, text, typeof(Text)));
                Array.ForEach(new[] { "LockedIcon", "BonusIncomplete", "BonusComplete", "Standing/Wreath", "Standing/WreathShadow" }, image => StageScene.Child(season, image, typeof(Image)));
            }
        }
        Panel difficulty = NewPanel("CareerDifficultySettings", menu);
        difficulty.FirstSelected = NewButton<CustomButton>("Continue", difficulty.transform).gameObject;
        // Continue opens the car chooser through InitHideClass, whereas the car chooser test opens
        // it through InitDisplayClass.
        difficulty.FirstSelected.GetComponent<CustomButton>().onClick.AddListener(() =>
        {
            manager.AddPanelAddToHistory(manager.CarChooserPanel);
            manager.CarChooserPanel.GetComponent<CarChooserHelper>().InitHideClass();
        });
        manager.CarUnlockedPanel = NewPanel("CarUnlocked", menu);
        dashboard.carUnlockScreen = StageScene.Wire(manager.CarUnlockedPanel.gameObject.AddComponent<CarUnlockScreen>());
        manager.BonusUnlockedPanel = NewPanel("BonusUnlocked", menu);
        dashboard.bonusUnlockScreen = StageScene.Wire(manager.BonusUnlockedPanel.gameObject.AddComponent<BonusUnlockScreen>());
        manager.RallyCompleteScreen = StageScene.Wire(NewPanel("RallyComplete", menu).gameObject.AddComponent<RallyCompleteScreen>());
        // The stage results panel sits in the menu beside the rally complete screen, and its
        // ResultsScreen child holds StageResults.
        manager.RallyCompleteScreen.StageResultsPanel = NewPanel("StageOver", menu);
        StageScene.Wire(StageScene.Entries(StageScene.Child(manager.RallyCompleteScreen.StageResultsPanel.gameObject, "ResultsScreen")).AddComponent<StageResults>());
        manager.SeasonStandingsScreen = StageScene.Wire(NewPanel("SeasonStandings", menu).gameObject.AddComponent<SeasonStandingsScreen>());
        // One standings row per AI driver, Driver1 up to NUM_AI_DRIVERS, each with five texts and
        // a country image.
        for (int i = 1; i <= RallyData.NUM_AI_DRIVERS; i++)
        {
            Array.ForEach(new[] { "Name", "Car", "OverallStanding", "Standings", "Points" }, text => StageScene.Child(manager.SeasonStandingsScreen.gameObject, "Drivers/Driver" + i + "/" + text, typeof(Text)));
            StageScene.Child(manager.SeasonStandingsScreen.gameObject, "Drivers/Driver" + i + "/Country", typeof(Image));
        }
    }

    // "Choose Car": class, car and livery selectors under Buttons, the car's specs beside them.
    public static Panel ChooseCar(Transform menu)
    {
        Panel panel = NewPanel("Choose Car", menu);
        CarChooserHelper helper = panel.gameObject.AddComponent<CarChooserHelper>();
        helper.panel = panel;
        Transform buttons = Node("Buttons", panel.transform).transform;
        // The class row keeps the settingsType CustomButtonCars starts with; the car and livery
        // rows set theirs.
        helper.ClassButton = Row<CustomButtonCars>("Class (Selectable)", buttons);
        helper.CarButton = Row<CustomButtonCars>("Car (Selectable)", buttons);
        helper.CarButton.settingsType = CustomButtonCars.CarSettingsType.Car;
        helper.LiveryButton = Row<CustomButtonCars>("Livery (Selectable)", buttons);
        helper.LiveryButton.settingsType = CustomButtonCars.CarSettingsType.Livery;
        Add<Image>("BonusComplete", helper.LiveryButton.transform);
        // An explicit up/down chain of Class, Car and Livery with no wrap: Class has no up link
        // and Livery no down link.
        helper.ClassButton.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnDown = helper.CarButton };
        helper.CarButton.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = helper.ClassButton, selectOnDown = helper.LiveryButton };
        helper.LiveryButton.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = helper.CarButton };
        Transform specs = Node("Specs", panel.transform).transform;
        Transform stats = Node("PerformanceAndStats", specs).transform;
        // Each stat is a node of that name holding a Value label.
        foreach (string stat in new[] { "Engine", "Aspiration", "Transmission", "Odometer", "Events", "Podiums" })
        {
            Label("Value", Node(stat, stats).transform);
        }
        Label("History", specs);
        Add<Image>("CountryImage", specs);
        Label("Info", Node("CarLockedInfo", panel.transform).transform);
        panel.FirstSelected = helper.ClassButton.gameObject;
        return panel;
    }

    // "Free Roam": area and weather selectors under Buttons, the location's info beside them.
    public static CustomButtonFreeRoam FreeRoam(Transform menu)
    {
        Panel panel = NewPanel("Free Roam", menu);
        Transform buttons = Node("Buttons", panel.transform).transform;
        CustomButtonFreeRoam area = Row<CustomButtonFreeRoam>("Area", buttons);
        CustomButtonFreeRoam weather = Row<CustomButtonFreeRoam>("Weather", buttons);
        // Area keeps its starting settingsType; only Weather sets its own.
        weather.settingsType = CustomButtonFreeRoam.RallySettingsType_v3.Weather;
        area.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnDown = weather };
        weather.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = area };
        DisplayStageInfoFreeroam info = Add<DisplayStageInfoFreeroam>("StageInfo", panel.transform);
        info.StageName = Label("StageName", info.transform);
        info.Surface = Label("Surface", info.transform);
        info.Weather = Label("Weather", info.transform);
        info.PercentageText = Label("Percentage", info.transform);
        info.TrackSilhouette = Add<Image>("TrackSilhouette", info.transform);
        info.StageBackground = Add<Image>("StageBackground", info.transform);
        info.tapeImages = new[] { Add<Image>("Tape1", info.transform), Add<Image>("Tape2", info.transform), Add<Image>("Tape3", info.transform) };
        // One label per letter of RALLY, named LetterR, LetterA, LetterL, LetterL and LetterY, so
        // two share a name and only the array order tells them apart.
        info.rallyLetterTexts = Array.ConvertAll("RALLY".ToCharArray(), c => Label("Letter" + c, info.transform));
        info.vanImage = Add<Image>("Van", info.transform);
        panel.FirstSelected = area.gameObject;
        // The area row is what the caller hands to UpdateLocalizationUI as CustomButtonFreeRoam.
        return area;
    }

    // "Time Attack": TimeChaserModeSetup on the panel, its four selectors under Buttons.
    public static CustomButtonEvents_TimeChaser TimeAttack(Transform menu)
    {
        Panel panel = NewPanel("Time Attack", menu);
        TimeChaserModeSetup setup = panel.gameObject.AddComponent<TimeChaserModeSetup>();
        Transform buttons = Node("Buttons", panel.transform).transform;
        // Builds a row and sets its settingsType; the four calls below give one each to Area,
        // Stage, Weather and Car_Class.
        CustomButtonEvents_TimeChaser Selector(string name, CustomButtonEvents_TimeChaser.RallySettingsType_v2 type)
        {
            CustomButtonEvents_TimeChaser button = Row<CustomButtonEvents_TimeChaser>(name, buttons);
            button.settingsType = type;
            return button;
        }
        setup.AreaButton = Selector("Area", CustomButtonEvents_TimeChaser.RallySettingsType_v2.Area);
        setup.StagesButton = Selector("Stage", CustomButtonEvents_TimeChaser.RallySettingsType_v2.Stage);
        setup.WeatherButton = Selector("Weather", CustomButtonEvents_TimeChaser.RallySettingsType_v2.Weather);
        setup.CarClassButton = Selector("Class", CustomButtonEvents_TimeChaser.RallySettingsType_v2.Car_Class);
        panel.FirstSelected = setup.AreaButton.gameObject;
        StageScene.Entries(panel.gameObject);
        // Returned for UpdateLocalizationUI's CustomButtonEvents_TimeChaser.
        return setup.AreaButton;
    }

    // "Custom Rally": area, stage-count and first-stage selectors under Buttons, the stage utility
    // on the panel and the stage's info beside them.
    public static Panel CustomRally(Transform menu)
    {
        Panel panel = NewPanel("Custom Rally", menu);
        panel.gameObject.AddComponent<CustomButtonEvents_stageutility>();
        Transform buttons = Node("Buttons", panel.transform).transform;
        // The Area row keeps its starting settingsType and is selected first; StageCount sets its
        // type, and Stage1 is a CustomButtonStages.
        panel.FirstSelected = Row<CustomButtonEvents>("Area", buttons).gameObject;
        Row<CustomButtonEvents>("StageCount", buttons).settingsType = CustomButtonEvents.RallySettingsType.StageCount;
        Row<CustomButtonStages>("Stage1", buttons);
        DisplayStageInfo info = Add<DisplayStageInfo>("StageInfo", panel.transform);
        info.StageName = Label("StageName", info.transform);
        info.Distance = Label("Distance", info.transform);
        info.Surface = Label("Surface", info.transform);
        info.Weather = Label("Weather", info.transform);
        info.TrackSilhouette = Add<Image>("TrackSilhouette", info.transform);
        info.StageBackground = Add<Image>("StageBackground", info.transform);
        // Returned for the CheckRallyInProgress on the main menu's Custom Rally button.
        return panel;
    }

    // A daily or weekly event panel: stage info, time left, rank and the begin and leaderboard buttons.
    public static T OnlineEvent<T>(string name, Transform menu) where T : OnlineEvent
    {
        Panel panel = NewPanel(name, menu);
        T screen = panel.gameObject.AddComponent<T>();
        screen.StageInfoGroup = Add<CanvasGroup>("StageInfo", panel.transform);
        // The stage info, time left and rank groups each hold a child named Text, told apart by
        // their parent.
        screen.StageInfo = Label("Text", screen.StageInfoGroup.transform);
        screen.TimeLeftGroup = Add<CanvasGroup>("TimeLeft", panel.transform);
        screen.TimeLeftText = Label("Text", screen.TimeLeftGroup.transform);
        screen.TimeLeftImage = Add<Image>("Fill", screen.TimeLeftGroup.transform);
        screen.RankGroup = Add<CanvasGroup>("Rank", panel.transform);
        screen.Rank = Label("Text", screen.RankGroup.transform);
        screen.NumEntries = Label("NumEntries", screen.RankGroup.transform);
        screen.LoadingImageGroup = Add<CanvasGroup>("Loading", panel.transform);
        screen.ButtonsGroup = Add<CanvasGroup>("Buttons", panel.transform);
        screen.PlayButton = NewButton<CustomButton>("Play", screen.ButtonsGroup.transform);
        // Found through the LabelText child that NewButton made.
        screen.BeginButtonText = screen.PlayButton.transform.Find("LabelText").GetComponent<Text>();
        screen.LeaderboardButton = NewButton<CustomButton>("Leaderboard", screen.ButtonsGroup.transform);
        screen.DebugInfo = Label("DebugInfo", panel.transform);
        panel.FirstSelected = screen.PlayButton.gameObject;
        return screen;
    }

    // Settings: the settings menu (SettingsButtonsManager) and one page of rows per kind, each page
    // with its reset button; the controls page holds the remapper.
    public static void Settings(UpdateLocalizationUI localization, Transform settings)
    {
        Panel menu = NewPanel("SettingsMenu", settings);
        SettingsButtonsManager buttons = menu.gameObject.AddComponent<SettingsButtonsManager>();
        buttons.ProfileButton = NewButton<CustomButton>("Profile", menu.transform);
        buttons.CreditsButton = NewButton<CustomButton>("Credits", menu.transform);
        menu.FirstSelected = buttons.ProfileButton.gameObject;
        SettingsPage(settings, "Graphics", SettingsSelectable.SettingsType.QualityLevel, SettingsSelectable.SettingsType.FullScreen,
            SettingsSelectable.SettingsType.Vsync, SettingsSelectable.SettingsType.FramerateCap);
        SettingsPage(settings, "Audio", SettingsSelectable.SettingsType.MasterVolume, SettingsSelectable.SettingsType.MenuMusicVolume,
            SettingsSelectable.SettingsType.EffectsVolume);
        SettingsPage(settings, "Game", SettingsSelectable.SettingsType.Language, SettingsSelectable.SettingsType.SpeedUnits,
            SettingsSelectable.SettingsType.Speedometer, SettingsSelectable.SettingsType.Timers);
        // Controls builds the controls page, and its control type row goes to
        // UpdateLocalizationUI.
        localization.ControlsRemapperSelectable = Controls(settings);
    }

    public static Panel SettingsPage(Transform settings, string name, params SettingsSelectable.SettingsType[] types)
    {
        Panel page = NewPanel(name, settings);
        // previous is null for the first row, so that row has no up link.
        Selectable previous = null;
        foreach (SettingsSelectable.SettingsType type in types)
        {
            SettingsSelectable row = Row<SettingsSelectable>(type.ToString(), page.transform);
            row.settingsType = type;
            // The new row's down link is left unset until the next row rewrites this value whole,
            // keeping its up link; the Graphics page ends with FramerateCap having no down link.
            row.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = previous };
            if (previous != null)
            {
                previous.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = previous.navigation.selectOnUp, selectOnDown = row };
            }
            previous = row;
            // Only the first row sets FirstSelected; with no types the page has no first selection
            // and only its Reset button.
            page.FirstSelected = page.FirstSelected ?? row.gameObject;
        }
        // The Reset button is outside the navigation chain.
        NewButton<ResetToDefaultSetting>("Reset", page.transform);
        return page;
    }

    // "ControlsSettings": ControlRemapper with one row per action it rebinds (its onClick starts the
    // poll), the keyboard/joystick wheel under Options, and the restore-defaults button.
    public static ControlsRemapperSelectable Controls(Transform settings)
    {
        Panel panel = NewPanel("ControlsSettings", settings);
        ControlsRemapper remapper = Add<ControlsRemapper>("ControlRemapper", panel.transform);
        // The glyphs component shares the remapper's object.
        remapper.controllerGlyphs = remapper.gameObject.AddComponent<ControllerGlyphs>();
        Transform rows = Node("Buttons", panel.transform).transform;
        List<ControlsRemapper.UIActionSet> sets = new List<ControlsRemapper.UIActionSet>();
        // split divides Horizontal into halves: -1 marks steer_left as the negative side, 1 marks
        // steer_right as the positive, and 0 leaves the other five whole.
        foreach ((string action, string term, int split) in new[] { ("Horizontal", "steer_left", -1), ("Horizontal", "steer_right", 1),
            ("Throttle", "throttle", 0), ("Brake", "brake", 0), ("Handbrake", "handbrake", 0), ("ShiftUp", "shift_up", 0), ("ShiftDown", "shift_down", 0) })
        {
            // Each button is named by its localization term, which its LabelText also takes.
            CustomButtonRemapping button = Add<CustomButtonRemapping>(term, rows);
            Label("LabelText", button.transform, term);
            Add<Image>("Glyph", button.transform);
            // The KeyCode label sits inside the KeyboardDisplay image, not beside it.
            Label("KeyCode", Add<Image>("KeyboardDisplay", button.transform).transform);
            Add<Image>("TimeoutDisplay", button.transform);
            // button is declared per iteration, so each listener polls for its own row.
            button.onClick.AddListener(() => remapper.OnPollForElementAssignment(button));
            sets.Add(new ControlsRemapper.UIActionSet { actionName = action, button = button, isNegativeSplitAxis = split < 0, isPositiveSplitAxis = split > 0 });
        }
        // Seven action sets in the order listed, two of them for Horizontal.
        remapper.actionsUIData = sets.ToArray();
        CustomButton restore = NewButton<CustomButton>("RestoreDefaults", panel.transform);
        restore.onClick.AddListener(remapper.RestoreDefaultControls);
        ControlsRemapperSelectable type = Row<ControlsRemapperSelectable>("ControlType", Node("Options", panel.transform).transform);
        panel.FirstSelected = type.gameObject;
        return type;
    }

    // "Stage" stays inactive in the menu; its screens still take the language refresh.
    public static void Stage(UpdateLocalizationUI localization, Transform stage)
    {
        // Deactivated before anything is added, so these screens stay asleep when Load activates
        // the UI root.
        stage.gameObject.SetActive(false);
        Transform intro = Node("Intro", stage).transform;
        // The Intro Cinematic panel is present only by name; nothing holds it.
        NewPanel("Intro Cinematic", intro);
        localization.PreStageScreen = Add<PreStageScreen>("PreStageScreen", intro);
        localization.PreStageScreen.InfoLabel = Label("InfoLabel", localization.PreStageScreen.transform);
        localization.PreStageScreen.QuitPanelText = Label("QuitPanelText", localization.PreStageScreen.transform);
        localization.PreStageScreen.QuitButtonText = Label("QuitButtonText", localization.PreStageScreen.transform);
        localization.PauseScreen = Add<PauseScreen>("PauseScreen", stage);
        localization.PauseScreen.QuitPanelText = Label("QuitPanelText", localization.PauseScreen.transform);
        localization.PauseScreen.QuitButtonText = Label("QuitButtonText", localization.PauseScreen.transform);
        // PostStageScreen sits under a StageOver node inside Stage.
        localization.PostStageScreen = Add<PostStageScreen>("PostStageScreen", Node("StageOver", stage).transform);
        localization.PostStageScreen.QuitPanelText = Label("QuitPanelText", localization.PostStageScreen.transform);
        localization.PostStageScreen.QuitButtonText = Label("QuitButtonText", localization.PostStageScreen.transform);
    }
}
