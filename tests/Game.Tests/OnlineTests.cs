/*
 * Drives the online features from the menu scene: scores and stats go through Platform.Get(), and
 * the daily and weekly events come from a local events server reached through a host map in the
 * environment. The helpers chain in order: MainMenu loads the menu and reaches the main panel,
 * Open pushes a sibling of the main panel through the panel manager, BeginFromCarChooser starts
 * the chosen event, and FinishStage closes a built stage scene. Static game state, such as the
 * current game mode and its rally data, carries between these steps within a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Leaderboards, time chaser, custom rally, the daily and weekly events and the car stats, from the
// menu scene, with the store platform stand-in answering.
public class OnlineTests : GameTest, IDisposable
{
    // The events server's host map is put back after each test.
    public new void Dispose()
    {
        // The interface is listed again on this class, so disposing through IDisposable reaches
        // this method and not only the base one. The base cleanup runs first, then the variable is
        // removed, since a null value deletes it.
        base.Dispose();
        Environment.SetEnvironmentVariable("GAME_HOST_MAP", null);
    }

    private static Text Row(string board, int row, string field)
    {
        // Board paths end in a slash and rows count from 1, so Row("Panels/Leaderboard/", 6,
        // "Time") reads Panels/Leaderboard/Results/Entry6/Time.
        return GameObject.Find(board + "Results/Entry" + row + "/" + field).GetComponent<Text>();
    }

    // What the game logs while run runs.
    private static string Log(Action run)
    {
        // Standard output is swapped for a buffer and restored in finally, so a throwing run still
        // gives the console back; in that case the exception propagates and no log is returned.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    [Fact]
    public void UploadsKeepTheBestTimeShownRankedAmongOthersAndAnUnknownBoardIsRefused()
    {
        const string board = "Finland_Stage_2_Forward_Dry_60s";
        StorePlatform.StoreServices others = StorePlatform.StoreServices.Load();
        // Twelve rivals post times from 55,500 ms up to 66,500 ms in 1,000 ms steps; six of them
        // beat 61,000 ms.
        for (int i = 0; i < 12; i++)
            others.UploadScore(board, "rival" + i, "Rival " + i, 55500 + i * 1000, new[] { 0, 0 });
        MenuScene.Load();
        List<bool> newBest = new List<bool>();
        // Only improvements count as a new best: 70,000 is the first time, 61,000 beats it and
        // 65,000 does not, which gives true, true, false.
        foreach (int time in new[] { 70000, 61000, 65000 })
            Platform.Get().UploadScore(board, time, new[] { 0, 0 }, null, newBest.Add, null, null, null);

        LeaderboardScreenUpdater leaderboards = LeaderboardScreenUpdater.Instance();
        leaderboards.ChangeTextToLeaderboardScreen();
        // Only entering the screen and picking the board are logged, so the check for "Error"
        // covers the fetch and display of this board.
        string log = Log(() =>
        {
            leaderboards.OnEnterScreen();
            leaderboards.SetCurrentLeaderboardByName(board);
            EngineHost.RunFrames(5);
        });

        Assert.Equal(new[] { true, true, false }, newBest);
        // With six rivals ahead the player is rank 7, and the ten rows show ranks 2 to 11 with the
        // player in row 6. The gap is 61,000 − 55,500 = 5,500 ms, measured from the rank 1 time.
        Assert.Equal(Enumerable.Range(2, 10).Select(r => r.ToString()), Enumerable.Range(1, 10).Select(r => Row("Panels/Leaderboard/", r, "Rank").text));
        Assert.Equal(Platform.Get().GetUserName(), Row("Panels/Leaderboard/", 6, "Name").text);
        Assert.Equal(TimeFormatter.GetFormattedTimeString(61f), Row("Panels/Leaderboard/", 6, "Time").text);
        Assert.Equal("+" + TimeFormatter.GetFormattedTimeString(5.5f), Row("Panels/Leaderboard/", 6, "TimeGap").text);
        Assert.DoesNotContain("Error", log);
        // A board name outside the known stages throws rather than showing an empty list.
        Assert.Throws<Exception>(() => leaderboards.SetCurrentLeaderboardByName("Atlantis_Stage_1_Forward_Dry_60s"));
    }

    // The main menu, then the named panel pushed as its button does.
    private static T Open<T>(string panel) where T : Component
    {
        // The panel manager comes from the loaded menu, so MainMenu must run first. The panel is
        // looked up by name among the main panel's siblings, and T must sit on the panel's own
        // object.
        PanelManager panels = GameEntryPoint.PanelManager;
        Panel opened = panels.MainPanel.transform.parent.Find(panel).GetComponent<Panel>();
        panels.AddPanelAddToHistory(opened);
        return opened.GetComponent<T>();
    }

    private static void MainMenu()
    {
        // Finishing the intro settings and adding the race panel puts the main panel on top, which
        // is where Open pushes from.
        MenuScene.Load().OnIntroSettingsComplete();
        GameEntryPoint.PanelManager.AddRacePanel();
    }

    // The car chooser's begin, with the class already chosen on the event's own panel.
    private static void BeginFromCarChooser(bool hideClass)
    {
        CarChooserHelper chooser = Open<CarChooserHelper>("Choose Car");
        if (hideClass)
            chooser.InitHideClass();
        else
            chooser.InitDisplayClass();
        chooser.CarButton.BeginEvent();
        // Callers read SceneLoader.Instance.NavigateToScene after these 100 frames to see which
        // scene beginning chose.
        EngineHost.RunFrames(100);
    }

    [Fact]
    public void TimeChaserKeepsTheChosenStagesBoardShowsItAndBegins()
    {
        MainMenu();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.TIME_ATTACK);
        TimeChaserModeSetup setup = Open<TimeChaserModeSetup>("Time Attack");
        setup.Init();
        // One right step each on stages, weather and car class moves every setting off its first
        // entry. This picks Finland's second stage and a board name ending in _GroupB.
        setup.StagesButton.DoRightSelectedEvent();
        setup.WeatherButton.DoRightSelectedEvent();
        setup.CarClassButton.DoRightSelectedEvent();
        Stage stage = GameModeManager.GetRallyDataCurrentGameMode().StageList[0];
        Assert.Same(AreaManager.GetStagesForCurrentArea(AreaManager.Areas.FINLAND)[1], stage);
        Assert.EndsWith("_GroupB", stage.LeaderboardString);
        // The single uploaded 90,000 ms time is the board's only entry, so it shows in row 1 as 90
        // seconds.
        Platform.Get().UploadScore(stage.LeaderboardString, 90000, new[] { 0, 0 }, null, b => { }, null, null, null);

        LeaderboardScreenUpdater.Instance().OnEnterScreen();
        EngineHost.RunFrames(5);
        Assert.Equal(stage.LeaderboardString, LeaderboardScreenUpdater.GetCurrentLeaderboard());
        Assert.Equal(TimeFormatter.GetFormattedTimeString(90f), Row("Time Attack/", 1, "Time").text);

        // The class is hidden here; the custom rally below shows it instead.
        BeginFromCarChooser(true);
        Assert.Equal(stage.SceneConstant, SceneLoader.Instance.NavigateToScene);
    }

    // The stage's end as the stage scene's finish records it, then the post-stage screen's continue.
    private static void FinishStage()
    {
        GameModeManager.RallyManager.OnStageOver();
        GameEntryPoint.EventManager.postStageScreen.Continue();
        // The 100 frames give the continue time to pick what follows, which callers check through
        // NavigateToScene or PlayRallyOverAnimation.
        EngineHost.RunFrames(100);
    }

    [Fact]
    public void CustomRallyRunsItsChosenStageToTheRallysEnd()
    {
        MainMenu();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CUSTOM);
        GameEntryPoint.PanelManager.MainPanel.transform.Find("Custom Rally").GetComponent<CheckRallyInProgress>().DoCheckFromCustomEvent();
        Transform buttons = GameObject.Find("Custom Rally/Buttons").transform;
        buttons.Find("Area").GetComponent<CustomButtonEvents>().Init();
        buttons.Find("StageCount").GetComponent<CustomButtonEvents>().Init();
        CustomButtonStages stage1 = buttons.Find("Stage1").GetComponent<CustomButtonStages>();
        stage1.Init();
        // One right step picks Finland's second stage. The shuffle is then run through the
        // controller interface, and the asserts below show the chosen stage still leads the rally.
        stage1.DoRightSelectedEvent();
        ((IControllerEventHandler)stage1).ShuffleButtonEvent();
        stage1.SaveAllStages();
        BeginFromCarChooser(false);
        RallyData rally = GameModeManager.GetRallyDataCurrentGameMode();
        Stage stage = AreaManager.GetStagesForCurrentArea(AreaManager.Areas.FINLAND)[1];
        Assert.Same(stage, rally.GetCurrentStage());
        Assert.Equal(stage.SceneConstant, SceneLoader.Instance.NavigateToScene);

        StageScene.Build();
        // Two frames let the built stage scene start before its finish is recorded.
        EngineHost.RunFrames(2);
        FinishStage();
        Assert.True(rally.PlayRallyOverAnimation);
        Assert.Equal(Scenes.MAIN_MENU, SceneLoader.Instance.NavigateToScene);
        Car.CarStats car = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats;
        // The odometer stat is in whole metres: the distance in kilometres times 1000, truncated,
        // so 5.25 km gives 5250.
        Assert.Equal((int)(stage.Distance * 1000), Platform.Get().GetIntStat(car.StatsOdometer));
        Assert.Equal(1, Platform.Get().GetIntStat(car.StatsEvents));
    }

    [Fact]
    public void DailyAndWeeklyEventsComeFromTheServerShowTheTimeLeftAndBegin()
    {
        // Binding port 0 lets the OS pick a free port, which is read and then released for the
        // events server to take.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        using (EventsServer.EventsServer server = new EventsServer.EventsServer(port))
        {
            // Both event hosts are mapped to that loopback port, so the game's requests reach the
            // local server.
            Environment.SetEnvironmentVariable("GAME_HOST_MAP", "onlineevents.example=127.0.0.1:" + port + ";events.example=127.0.0.1:" + port);
            MainMenu();
            // Yesterday's event, which has expired by the time it shows: the screen fetches today's.
            server.Clock = () => DateTime.UtcNow.AddDays(-1);
            DailyEvent daily = Open<DailyEvent>("Daily Event");
            daily.Init();
            server.Clock = () => DateTime.UtcNow;
            EngineHost.RunFrames(120);
            // The daily screen's board must match the server's current daily JSON, which shows the
            // expired event was replaced.
            Assert.Equal(JsonUtility.FromJson<DailyEventJSONFields>(server.Daily()).leaderboard, LeaderboardScreenUpdater.GetCurrentLeaderboard());
            Assert.Matches(@"^\d\d:\d\d:\d\d$", daily.TimeLeftText.text);
            Assert.Equal("begin", daily.BeginButtonText.text);

            WeeklyEvent weekly = Open<WeeklyEvent>("Weekly Event");
            weekly.Init();
            EngineHost.RunFrames(120);
            // Whole days left are the seconds to expiry divided by 86,400 and truncated. So
            // 200,000 s gives 2 and the text starts "2 days ", while 100,000 s gives "1 day ".
            long days = (JsonUtility.FromJson<DailyEventJSONFields>(server.Weekly()).expiry - DateTimeOffset.UtcNow.ToUnixTimeSeconds()) / 86400;
            Assert.StartsWith(days + (days == 1 ? " day " : " days "), weekly.TimeLeftText.text);
            weekly.BeginEvent();
            EngineHost.RunFrames(100);
            Assert.Equal(GameModeManager.GetRallyDataCurrentGameMode().StageList[0].SceneConstant, SceneLoader.Instance.NavigateToScene);
        }
    }

    [Fact]
    public void AFinishedWeeklyRallysStatsShowInTheCarChooserAfterARestart()
    {
        MainMenu();
        // The weekly rally as its screen leaves it: the week's save named, four stages, a Group 2 car.
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.WEEKLY);
        SaveManager.SetWeeklyFileName("Weekly_2026_50");
        GameModeManager.RallyManager.InitRallyData(GameModeManager.GAME_MODES.WEEKLY, "Weekly_2026_50");
        CarManager.SetChosenClass(Car.CarClass.GROUP_2);
        CarManager.SetChosenCar(0);
        RallyData rally = GameModeManager.GetRallyDataCurrentGameMode();
        rally.SetStageCount(4);
        for (int i = 0; i < 4; i++)
            rally.SetStage(i, AreaManager.GetStagesForCurrentArea(AreaManager.Areas.FINLAND)[i % 2]);
        // The car is read before the run so its name can be compared after the restart.
        Car car = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar;
        GameModeManager.RallyManager.LoadFirstStage();
        EngineHost.RunFrames(100);
        // Each pass builds the current stage scene, lets it run two frames and finishes it; after
        // the fourth pass the rally is over.
        for (int i = 0; i < 4; i++)
        {
            StageScene.Build();
            EngineHost.RunFrames(2);
            FinishStage();
        }
        Assert.True(rally.PlayRallyOverAnimation);

        // The engine, platform and game statics are all reset, so the chosen car and the stats
        // read below must come back from what was saved.
        EngineHost.Reset();
        ResetPlatform();
        ResetGameStatics();
        MainMenu();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CUSTOM);
        CarChooserHelper chooser = Open<CarChooserHelper>("Choose Car");
        chooser.InitDisplayClass();
        Assert.Equal(car.name, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name);
        // The sum takes each stage's truncated metres, as each finish adds them, then converts to
        // kilometres and then miles; "n0" rounds to a whole number with group separators.
        float miles = MathUtilities.ConvertKilometresToMiles(rally.StageList.Sum(s => (int)(s.Distance * 1000)) / 1000f);
        Assert.Equal(miles.ToString("n0") + " " + I2.Loc.ScriptLocalization.miles, chooser.CarButton.OdoText.text);
        // The single-stage custom rally above counted 1, so each finished stage adds one and four
        // stages give 4.
        Assert.Equal("4", chooser.CarButton.EventsText.text);
        // Every stat id must be distinct, since two stats sharing a counter would merge their
        // totals.
        Assert.Equal(GameStatNames.allStats.Length, GameStatNames.allStats.Select(s => s.id).Distinct().Count());
    }
}
