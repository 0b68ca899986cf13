using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Leaderboards, time chaser, custom rally, the daily and weekly events and the car stats, from the
// menu scene, with the store platform stand-in answering.
public class OnlineTests : StageTest
{
    private static Text Row(string board, int row, string field)
    {
        return GameObject.Find(board + "Results/Entry" + row + "/" + field).GetComponent<Text>();
    }

    // What the game logs while run runs.
    private static string Log(Action run)
    {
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
        for (int i = 0; i < 12; i++)
            others.UploadScore(board, "rival" + i, "Rival " + i, 55500 + i * 1000, new[] { 0, 0 });
        MenuScene.Load();
        List<bool> newBest = new List<bool>();
        foreach (int time in new[] { 70000, 61000, 65000 })
            Platform.Get().UploadScore(board, time, new[] { 0, 0 }, null, newBest.Add, null, null, null);

        LeaderboardScreenUpdater leaderboards = LeaderboardScreenUpdater.Instance();
        leaderboards.ChangeTextToLeaderboardScreen();
        string log = Log(() =>
        {
            leaderboards.OnEnterScreen();
            leaderboards.SetCurrentLeaderboardByName(board);
            EngineHost.RunFrames(5);
        });

        Assert.Equal(new[] { true, true, false }, newBest);
        Assert.Equal(Enumerable.Range(2, 10).Select(r => r.ToString()), Enumerable.Range(1, 10).Select(r => Row("Panels/Leaderboard/", r, "Rank").text));
        Assert.Equal(Platform.Get().GetUserName(), Row("Panels/Leaderboard/", 6, "Name").text);
        Assert.Equal(TimeFormatter.GetFormattedTimeString(61f), Row("Panels/Leaderboard/", 6, "Time").text);
        Assert.Equal("+" + TimeFormatter.GetFormattedTimeString(5.5f), Row("Panels/Leaderboard/", 6, "TimeGap").text);
        Assert.DoesNotContain("Error", log);
        Assert.Throws<Exception>(() => leaderboards.SetCurrentLeaderboardByName("Atlantis_Stage_1_Forward_Dry_60s"));
    }

    // The main menu, then the named panel pushed as its button does.
    private static T Open<T>(string panel) where T : Component
    {
        PanelManager panels = GameEntryPoint.PanelManager;
        Panel opened = panels.MainPanel.transform.parent.Find(panel).GetComponent<Panel>();
        panels.AddPanelAddToHistory(opened);
        return opened.GetComponent<T>();
    }

    private static void MainMenu()
    {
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
        EngineHost.RunFrames(60);
    }

    [Fact]
    public void TimeChaserKeepsTheChosenStagesBoardShowsItAndBegins()
    {
        MainMenu();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.TIME_ATTACK);
        TimeChaserModeSetup setup = Open<TimeChaserModeSetup>("Time Attack");
        setup.Init();
        setup.AreaButton.DoRightSelectedEvent();
        setup.StagesButton.DoRightSelectedEvent();
        setup.WeatherButton.DoRightSelectedEvent();
        setup.CarClassButton.DoLeftSelectedEvent();
        Stage stage = GameModeManager.GetRallyDataCurrentGameMode().StageList[0];
        Assert.Same(AreaManager.GetStagesForCurrentArea(AreaManager.Areas.FINLAND)[1], stage);
        Platform.Get().UploadScore(stage.LeaderboardString, 90000, new[] { 0, 0 }, null, b => { }, null, null, null);

        LeaderboardScreenUpdater.Instance().OnEnterScreen();
        EngineHost.RunFrames(5);
        Assert.Equal(stage.LeaderboardString, LeaderboardScreenUpdater.GetCurrentLeaderboard());
        Assert.Equal(TimeFormatter.GetFormattedTimeString(90f), Row("Time Attack/", 1, "Time").text);

        BeginFromCarChooser(true);
        Assert.Equal(stage.SceneConstant, SceneLoader.Instance.NavigateToScene);
    }
}
