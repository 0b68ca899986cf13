/*
 * Steps one custom stage through every status in turn: intro cinematic, pre-stage screen, waiting,
 * underway, finishing animation and replay. It then checks that the time on the HUD, in the
 * drivers' results and on the leaderboard is the same.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class StageRunTests : GameTest
{
    [Fact]
    public void StageRunsFromTheIntroThroughBothGatesToTheResults()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build(scene => scene.AddCrowd());
        // The builder's ToUnderway helper is not used here, so each status can be asserted as the
        // stage reaches it.
        EngineHost.RunFrames(60);
        EventManager stage = GameEntryPoint.EventManager;
        Assert.Equal(Status.INTRO_CINEMATIC, stage.status);

        StageScene.Press(KeyCode.Space);
        EngineHost.RunFrames(30);
        Assert.Equal(Status.IN_PRE_STAGE_SCREEN, stage.status);

        stage.preStageScreen.StartStage();
        Assert.Equal(Status.WAITING_TO_BEGIN, stage.status);
        // A countdown of 240 frames leads to UNDERWAY.
        EngineHost.RunFrames(60 * 4);
        Assert.Equal(Status.UNDERWAY, stage.status);

        StageScene.DriveTo(200f);
        // At z = 200 the car has passed the start gate at z = 30, so the timer is running.
        float halfway = stage.stageTimerManager.GetStageTimeSeconds();
        Assert.True(halfway > 0f);
        StageScene.DriveTo(400f);
        // Reaching z = 400 passes the finish gate at z = 390.
        Assert.Equal(Status.FINISHING_STAGE_ANIMATION, stage.status);
        EngineHost.RunFrames(120);
        Assert.Equal(Status.REPLAY, stage.status);
        Assert.Equal(1f, stage.postStageScreen.GetComponent<CanvasGroup>().alpha);
        float time = stage.stageTimerManager.GetStageTimeSeconds();
        // The HUD must show the formatted final time, and the player's first stage time must equal
        // it. Every AI driver must also have a positive time.
        Assert.Equal(TimeFormatter.GetFormattedTimeString(time), stage.hudManager.TimeText.text);
        var drivers = GameModeManager.GetSeasonDataCurrentGameMode().DriverList;
        Assert.Equal(time, drivers.Find(d => d.isPlayer).GetResultsForCurrentRally().StageTimes[0]);
        Assert.All(drivers, d => Assert.True(d.GetResultsForCurrentRally().StageTimes[0] > 0f));
        Text winner = GameObject.Find("ResultsScreen/Results/Entry1/Time").GetComponent<Text>();
        Assert.NotEqual("", winner.text);
        string board = GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString;
        // The first score on the stage's board must be the same time in whole milliseconds.
        Assert.Equal(stage.stageTimerManager.GetStageTimeMSInt(), StorePlatform.StoreServices.Load().Boards[board][0].Score);
    }
}
