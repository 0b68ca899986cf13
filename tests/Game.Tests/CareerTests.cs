/*
 * Drives the career and custom-rally flows inside the test host and checks what they leave behind.
 * It covers a Group 2 season played from the menu dashboards through its rallies and stages to the
 * unlocks it grants, and the generator that builds seasons and daily stages. It also covers the
 * career manager's unlock and bonus bookkeeping, stage wins for the current rally, and a custom
 * rally's return to the menu. Submit and Text reach objects below the main menu panel by path, and
 * Travel advances frames across the loading scene. Several tests write save values or season
 * status first, because the managers read that shared state when the menus and scenes load.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CareerTests : GameTest
{
    /// <summary>
    /// Sends a submit event, as a confirm press would, through the current event system to the
    /// object at this path below the main menu panel.
    /// </summary>
    private static void Submit(string path)
    {
        ExecuteEvents.Execute(GameObject.Find(MenuScene.Panels + "/Main Menu/" + path), new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
    }

    /// <summary>
    /// Reads the label of the Text component on the object at this path below the main menu panel.
    /// </summary>
    private static string Text(string path)
    {
        return GameObject.Find(MenuScene.Panels + "/Main Menu/" + path).GetComponent<Text>().text;
    }

    // Through the loading scene to the scene that SceneLoader was asked for.
    private static void Travel(int scene)
    {
        // The final assert fails if the active scene's build index differs from the one asked for;
        // the calls below use 4 on the way into each stage and 3 on the way back to the menus.
        EngineHost.RunFrames(40);
        IntroScenes.Loading();
        EngineHost.RunFrames(70);
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void SeasonStartedFromTheDashboardsRunsItsRalliesAndCompletesWithItsUnlocksShown()
    {
        BaselineLeaderboardTimes.LoadTimes();
        SaveGame.SetInt(SaveConstants.SHOW_INTRO_MAIN_MENU, 1);
        // The first four Group 2 seasons are marked completed and the fifth unlocked, then saved,
        // so the menu loaded next offers Season5 as playable.
        List<Season> group2 = GameModeManager.CareerManager.Group2Season;
        group2.Take(4).ToList().ForEach(s => s.Status = Season.STATUS.COMPLETED);
        group2[4].Status = Season.STATUS.UNLOCKED;
        GameModeManager.CareerManager.Save();

        PanelManager panels = MenuScene.Load();
        panels.AddCareerPanel();
        // Each submit is the step a player would take, from the Group 2 class through Season5 and
        // the difficulty settings to the livery button; the season this yields must be set in 1971
        // with two rallies.
        Submit("ClassesDashboard/Group2");
        Submit("SeasonDashboard/Group2/Seasons/Season5");
        Submit("CareerDifficultySettings/Continue");
        GameObject.Find(MenuScene.Panels + "/Main Menu/Choose Car/Buttons/Livery (Selectable)").GetComponent<CustomButtonCars>().BeginEvent();
        Season season = GameModeManager.CareerManager.GetCurrentSeason();
        Assert.Equal(1971, season.Year);
        Assert.Equal(2, season.Rallies.Count);

        // Two rallies of four stages each, with every stage entered through the loading scene and
        // then finished by hand instead of being driven.
        for (int rally = 0; rally < 2; rally++)
        {
            for (int stage = 0; stage < 4; stage++)
            {
                Travel(4);
                // StageResults is attached to a ResultsScreen child built under a new StageOver
                // object, and one frame runs so the component is live before the stage is
                // finished.
                StageScene.Wire(StageScene.Entries(StageScene.Child(new GameObject("StageOver"), "ResultsScreen")).AddComponent<StageResults>());
                EngineHost.RunFrames(1);
                // At the finish: every driver's time (the AI's from the stage scene), ranks and gaps, then Continue.
                GameModeManager.RallyManager.OnStageStart();
                // The player gets 100 s and each AI driver 200 s plus its list index, e.g. 201 s
                // at index 1, so the player wins every stage and no two times tie.
                season.DriverList.ForEach(d => d.GetResultsForCurrentRally().StageTimes[stage] = d.isPlayer ? 100f : 200f + season.DriverList.IndexOf(d));
                season.DriverList = DriverManager.CalculateStageRank(stage, season.DriverList);
                season.DriverList = DriverManager.CalculateStageTimeGaps(stage, season.DriverList);
                GameModeManager.RallyManager.LoadNextStage(false, true);
            }
            // After the fourth stage, LoadNextStage leads back to the menu scene rather than to
            // another stage.
            Travel(3);
            panels = MenuScene.Load();
            // Seven seconds at 60 frames let the rally complete screen fill in; with every stage
            // won, it must show 100 % stage wins and first place overall.
            EngineHost.RunFrames(60 * 7);
            Assert.Equal("100 % ", panels.RallyCompleteScreen.StageWinsText.text);
            Assert.Equal("1", panels.RallyCompleteScreen.OverallText.text);
            GameEntryPoint.StageResults.OnRallyCompleteButtonSubmit();
            Assert.Equal("1", Text("SeasonStandings/Drivers/Driver1/OverallStanding"));
            // The standings row has one slot per rally: after the first rally the second slot
            // still reads ---, and after the second both read 1.
            Assert.Equal(rally == 0 ? " 1 / ---" : " 1 / 1", Text("SeasonStandings/Drivers/Driver1/Standings").TrimEnd(' '));
            // Leaving the standings is what starts the next rally in the loop; after the last
            // rally, the frames below let the season end.
            panels.SeasonStandingsScreen.DecideOnNavigation();
        }

        EngineHost.RunFrames(60 * 10);
        // Finishing Group 2's last season completes it, unlocks Group 3's first season and hides
        // both locked icons; its dashboard entry shows 100 % stage wins, no end-of-season
        // animation is pending, and Season5 holds the selection.
        Assert.Equal(Season.STATUS.COMPLETED, GameModeManager.CareerManager.Group2Season[4].Status);
        Assert.Equal(Season.STATUS.UNLOCKED, GameModeManager.CareerManager.Group3Season[0].Status);
        Assert.False(GameObject.Find(MenuScene.Panels + "/Main Menu/ClassesDashboard/Group3/LockedIcon").GetComponent<Image>().enabled);
        Assert.False(GameObject.Find(MenuScene.Panels + "/Main Menu/SeasonDashboard/Group3/Seasons/Season1/LockedIcon").GetComponent<Image>().enabled);
        Assert.EndsWith(" | 100 % ", Text("SeasonDashboard/Group2/Seasons/Season5/StageWins"));
        Assert.False(GameModeManager.CareerManager.CheckDisplayEndOfSeasonAnimation());
        Assert.Same(GameObject.Find(MenuScene.Panels + "/Main Menu/SeasonDashboard/Group2/Seasons/Season5"), EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void GeneratorDrawsOnlyRegisteredDataAndGivesEachSlotItsOwnStageAndAWeatherAfterTheLast()
    {
        // Finland's registered stages are the pool: generated stages must be new objects, yet each
        // must carry a registered name.
        List<Stage> registered = AreaManager.AreaDictionary[AreaManager.Areas.FINLAND].stageList;
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.DAILY);
        List<ConditionTypes.Weather> afterMorning = new List<ConditionTypes.Weather>();
        for (int seed = 0; seed < 200; seed++)
        {
            // Two hundred seeds reset Unity's random state, so the rules are checked across many
            // draws rather than a single one.
            UnityEngine.Random.InitState(seed);
            Season season = new Season(1967, Car.CarClass.GROUP_2, 3, 4, 3, "", false);
            Stage daily = StageGenerator.GenerateDailyEventStage(seed, "Daily");

            // The daily stage is likewise not one of the registered objects, and the daily mode's
            // season uses Group 2 or Group B.
            Assert.DoesNotContain(daily, registered);
            Assert.Contains(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, new[] { Car.CarClass.GROUP_2, Car.CarClass.GROUP_B });
            foreach (List<Stage> stages in season.Rallies.Select(r => r.StageList))
            {
                Assert.Equal(4, stages.Distinct().Count());
                Assert.All(stages, s => Assert.DoesNotContain(s, registered));
                Assert.All(stages, s => Assert.Contains(s.Name, registered.Select(r => r.Name)));
                // Zip pairs each stage with the one after it, so only the weather that follows a
                // morning stage is gathered for the check after the loop.
                afterMorning.AddRange(stages.Zip(stages.Skip(1)).Where(p => p.First.Weather == ConditionTypes.Weather.Morning).Select(p => p.Second.Weather));
                // A sunset stage too is followed by a weather.
                Assert.DoesNotContain(ConditionTypes.Weather.None, stages.Select(s => s.Weather));
            }
        }
        // After a morning stage the weather stays, turns to afternoon or turns for the worse: fog, rain or night.
        Assert.Empty(afterMorning.Except(new[] { ConditionTypes.Weather.Morning, ConditionTypes.Weather.Afternoon, ConditionTypes.Weather.Fog, ConditionTypes.Weather.Rain, ConditionTypes.Weather.Night }));
        // Fog and rain must each turn up at least once across the 200 seeds, so the worse turns
        // are actually drawn and not merely allowed.
        Assert.Contains(ConditionTypes.Weather.Fog, afterMorning);
        Assert.Contains(ConditionTypes.Weather.Rain, afterMorning);
    }

    [Fact]
    public void FinishedSeasonUnlocksAndReportsTheNextSeasonInItsClassOrTheNextClassAndItsBonusOnce()
    {
        CareerManager career = GameModeManager.CareerManager;
        // Three cases: within a class (Group 2's first season to its second) and across classes
        // (Group 2's fifth to Group 3's first, Group S's fifth to Group A's first).
        foreach ((Season finished, Season next) in new[] { (career.Group2Season[0], career.Group2Season[1]),
            (career.Group2Season[4], career.Group3Season[0]), (career.GroupSSeason[4], career.GroupASeason[0]) })
        {
            career.UnlockSeasonsForCurrentSeason(finished);
            // The nested Single calls require exactly one reported group holding exactly one
            // season, and that season must be the expected next one.
            Assert.Same(next, Assert.Single(Assert.Single(career.GetLastUnlockedSeasons())));
            Assert.Equal(Season.STATUS.UNLOCKED, next.Status);
        }
        // Crossing into a new class also unlocks that class.
        Assert.False(career.GetCareerCarClass(Car.CarClass.GROUP_3).isLocked);
        Assert.False(career.GetCareerCarClass(Car.CarClass.GROUP_A).isLocked);

        // For 1968 no car is unlocked but one bonus is; a second call returns nothing, and the
        // first sixties car's bonus save flag reads 1.
        Assert.Null(CarManager.UnlockCar(1968));
        Assert.Equal("Car_Escort_V1", Assert.Single(CarManager.UnlockBonusForCar(1968)).prefabName);
        Assert.Empty(CarManager.UnlockBonusForCar(1968));
        Assert.Equal(1, SaveGame.GetInt(CarManager.SixtiesCarList[0].carStats.BonusUnlockedSaveConstant, 0));
    }

    [Fact]
    public void StandingsReadTheCurrentRallyAndARestartTakesBackTheStageWin()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CAREER);
        Season season = GameModeManager.CareerManager.Group2Season[4];
        // The fifth Group 2 season is put in progress with its first rally, the first car and
        // generated AI drivers, then switched to rally index 1.
        GameModeManager.CareerManager.SetSeasonInProgress(season);
        season.GetFirstRally();
        CarManager.SetChosenCar(0);
        season.DriverList = DriverManager.GenerateDrivers(RallyData.NUM_AI_DRIVERS, 2, 4, "the esky v1", Car.CarClass.GROUP_2, DriverSkillTables.AI_Skill.NORMAL);
        season.CurrentRallyIndex = 1;
        // With the same time pattern, player 100 s and AI 200 s plus index, the player ranks first
        // on stage 0 of rally index 1 and scores one stage win.
        season.DriverList.ForEach(d => d.GetResultsForCurrentRally().StageTimes[0] = d.isPlayer ? 100f : 200f + season.DriverList.IndexOf(d));
        season.DriverList = DriverManager.CalculateRallyStandings(0, DriverManager.CalculateStageRank(0, season.DriverList), false);
        Assert.Equal(1, DriverManager.GetPlayerRallyOverallRank(season.DriverList));
        Assert.Equal(1, season.StageWins);

        // Resetting stage 0, as a restart does, takes that win back off the season.
        DriverManager.ResetStageData(0, season.DriverList);
        Assert.Equal(0, season.StageWins);
    }

    [Fact]
    public void CustomRallysLastStageShowsItsRallyCompleteScreenBackInTheMenu()
    {
        BaselineLeaderboardTimes.LoadTimes();
        // A custom rally with livery 6 is set up; the player's 300 s is slower than every AI time
        // of 200 s plus index, so the player finishes behind all AI drivers.
        StageScene.SetUpCustomRally();
        CarManager.SetChosenLivery(6);
        Season season = GameModeManager.GetSeasonDataCurrentGameMode();
        season.DriverList.ForEach(d => d.GetResultsForCurrentRally().StageTimes[0] = d.isPlayer ? 300f : 200f + season.DriverList.IndexOf(d));
        season.DriverList = DriverManager.CalculateStageRank(0, season.DriverList);
        StageScene.Wire(StageScene.Entries(StageScene.Child(new GameObject("StageOver"), "ResultsScreen")).AddComponent<StageResults>());
        EngineHost.RunFrames(1);
        // Only stage 0 is timed, and this first LoadNextStage call already leads to the menu
        // scene.
        GameModeManager.RallyManager.LoadNextStage(false, true);

        Travel(3);
        PanelManager panels = MenuScene.Load();
        EngineHost.RunFrames(60 * 7);
        // The complete screen shows the player's place as NUM_AI_DRIVERS, last behind every AI
        // driver.
        Assert.Equal(RallyData.NUM_AI_DRIVERS.ToString(), panels.RallyCompleteScreen.OverallText.text);
        // Submitting on the complete screen leaves a single panel on the stack with the main
        // panel's first item selected, and clears the game mode to NULL.
        GameEntryPoint.StageResults.OnRallyCompleteButtonSubmit();
        Assert.Equal(1, panels.GetPanelStackCount());
        Assert.Same(panels.MainPanel.FirstSelected, EventSystem.current.currentSelectedGameObject);
        Assert.Equal(GameModeManager.GAME_MODES.NULL, GameModeManager.GameMode);

        // The next chooser offers the livery that was driven.
        StageScene.SetUpCustomRally();
        // After a second custom rally setup, the opened car chooser must preselect livery index 6,
        // the one chosen before.
        panels.AddPanelAddToHistory(panels.CarChooserPanel);
        panels.CarChooserPanel.GetComponent<CarChooserHelper>().InitDisplayClass();
        Assert.Equal(6, panels.CarChooserPanel.GetComponent<CarChooserHelper>().LiveryButton.index);
    }
}
