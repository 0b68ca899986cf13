using Rewired;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class StageRunTests : StageTest
{
    private static void Press(KeyCode key)
    {
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 1f);
        EngineHost.RunFrames(1);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 0f);
    }

    private static void DriveTo(float z)
    {
        Transform car = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        while (car.position.z < z)
        {
            car.position += new Vector3(0f, 0f, 0.5f);
            EngineHost.RunFrames(1);
        }
    }

    [Fact]
    public void StageRunsFromTheIntroThroughBothGatesToTheResults()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EngineHost.RunFrames(60);
        EventManager stage = GameEntryPoint.EventManager;
        Assert.Equal(Status.INTRO_CINEMATIC, stage.status);

        Press(KeyCode.Space);
        EngineHost.RunFrames(30);
        Assert.Equal(Status.IN_PRE_STAGE_SCREEN, stage.status);

        stage.preStageScreen.StartStage();
        Assert.Equal(Status.WAITING_TO_BEGIN, stage.status);
        EngineHost.RunFrames(60 * 4);
        Assert.Equal(Status.UNDERWAY, stage.status);

        DriveTo(200f);
        float halfway = stage.stageTimerManager.GetStageTimeMS();
        Assert.True(halfway > 0f);
        DriveTo(400f);
        Assert.Equal(Status.FINISHING_STAGE_ANIMATION, stage.status);
        EngineHost.RunFrames(120);
        Assert.Equal(Status.REPLAY, stage.status);
        Assert.Equal(1f, stage.postStageScreen.GetComponent<CanvasGroup>().alpha);
        float time = stage.stageTimerManager.GetStageTimeMS();
        Assert.Equal(TimeFormatter.GetFormattedTimeString(time), stage.hudManager.TimeText.text);
        var drivers = GameModeManager.GetSeasonDataCurrentGameMode().DriverList;
        Assert.Equal(time, drivers.Find(d => d.isPlayer).GetResultsForCurrentRally().StageTimes[0]);
        Assert.All(drivers, d => Assert.True(d.GetResultsForCurrentRally().StageTimes[0] > 0f));
        Text winner = GameObject.Find("ResultsScreen/Results/Entry1/Time").GetComponent<Text>();
        Assert.NotEqual("", winner.text);
    }
}
