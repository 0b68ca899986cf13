/*
 * Tests the in-stage pause menu and car recovery on a custom rally stage built in the test host.
 * It covers pausing, resuming, recovering, restarting and retiring, resets for a car behind the
 * start or off the course, and the puncture repair. Each test sets up the rally, builds the stage
 * and waits until it is underway. It then moves the car's transform or presses keys, and checks
 * the status, the stage timer, the car's position and the HUD text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class PauseTests : GameTest
{
    [Fact]
    public void PauseResumesRestartsAndAHeldRecoverPutsTheCarBackOnTheCourse()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        Transform car = stage.playerManager.PlayerObject.transform;
        StageScene.DriveTo(100f);

        // While paused, the time scale is 0 and the stage timer must not advance over 30 frames;
        // Resume returns to underway with an empty panel stack.
        StageScene.Press(KeyCode.Escape);
        Assert.Equal(Status.PAUSED, stage.status);
        float paused = stage.stageTimerManager.GetStageTimeSeconds();
        EngineHost.RunFrames(30);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(paused, stage.stageTimerManager.GetStageTimeSeconds());
        stage.pauseScreen.Resume();
        EngineHost.RunFrames(1);
        Assert.Equal(Status.UNDERWAY, stage.status);
        Assert.True(GameEntryPoint.PanelManager.IsPanelStackEmpty());

        // With the car 10 units to the side, holding R for 70 frames puts it back at (0, 1, 100)
        // and shows a 5 s penalty; the timer grows by between 5 and 9 s from the paused value.
        car.position += new Vector3(10f, 0f, 0f);
        StageScene.Press(KeyCode.R, 70);
        EngineHost.RunFrames(150);
        Assert.Equal(new Vector3(0f, 1f, 100f), car.position);
        Assert.InRange(stage.stageTimerManager.GetStageTimeSeconds() - paused, 5f, 9f);
        Assert.Equal("+ 5s", GameObject.Find("HUD/Warnings/ResetCar/Text").GetComponent<UnityEngine.UI.Text>().text);

        // Restart returns the stage to waiting with a zero timer, the car at (0, 0.75, 20) and its
        // rigidbody kinematic; four seconds later the stage is underway again.
        StageScene.Press(KeyCode.Escape);
        stage.pauseScreen.Restart();
        Assert.Equal(Status.WAITING_TO_BEGIN, stage.status);
        Assert.Equal(0f, stage.stageTimerManager.GetStageTimeSeconds());
        Assert.Equal(new Vector3(0f, 0.75f, 20f), car.position);
        Assert.True(stage.playerManager.playerRigidBody.isKinematic);
        EngineHost.RunFrames(60 * 4);
        Assert.Equal(Status.UNDERWAY, stage.status);

        // Recover from the pause menu acts like the held key, bringing the car from 10 off course
        // at z 50 back to (0, 1, 50).
        StageScene.DriveTo(50f);
        car.position += new Vector3(10f, 0f, 0f);
        StageScene.Press(KeyCode.Escape);
        stage.pauseScreen.RecoverCar();
        EngineHost.RunFrames(150);
        Assert.Equal(Status.UNDERWAY, stage.status);
        Assert.Equal(new Vector3(0f, 1f, 50f), car.position);

        StageScene.Press(KeyCode.Escape);
        // Retiring loads build index 1, with the scene loader aimed at 3.
        stage.pauseScreen.Retire();
        EngineHost.RunFrames(120);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(3, SceneLoader.Instance.NavigateToScene);
    }

    [Fact]
    public void ACarBehindTheStartAndOffTheCourseIsResetOnceWithOnePenaltyAndAPropOutOfBoundsMovesNoCar()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        float before = stage.stageTimerManager.GetStageTimeSeconds();

        // A car at z -30, behind the start at z 20, is put back at (0, 1, 20); the narrow window
        // of 7.9 to 8.1 s shows that it was reset and penalised only once.
        stage.playerManager.PlayerObject.transform.position = new Vector3(0f, 1f, -30f);
        EngineHost.RunFrames(180);

        Assert.Equal(new Vector3(0f, 1f, 20f), stage.playerManager.PlayerObject.transform.position);
        Assert.InRange(stage.stageTimerManager.GetStageTimeSeconds() - before, 7.9f, 8.1f);

        // A prop falling into the out-of-bounds zone below the map leaves the car where it is.
        GameObject zone = new GameObject("OutOfBoundsZone");
        // The zone is a trigger collider with ResetOutOfBoundsCar, and the prop has a rigidbody so
        // the trigger registers it.
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent<ResetOutOfBoundsCar>();
        zone.transform.position = new Vector3(0f, -50f, 20f);
        GameObject prop = new GameObject("Prop");
        prop.AddComponent<Rigidbody>();
        prop.AddComponent<BoxCollider>();
        prop.transform.position = zone.transform.position;
        EngineHost.RunFrames(5);
        Assert.Equal(new Vector3(0f, 1f, 20f), stage.playerManager.PlayerObject.transform.position);
    }

    [Fact]
    public void AHeldPunctureRepairUsesTheSpareDoesNothingWithoutAPunctureAndAStuckCarIsRecovered()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        StageScene.DriveTo(100f);
        Transform car = stage.playerManager.PlayerObject.transform;
        car.position += new Vector3(5f, 0f, 0f);
        float before = stage.stageTimerManager.GetStageTimeSeconds();
        // With no puncture, holding T for 70 frames leaves the car at its spot, lifted to y 1, and
        // costs between 3 and 4.5 s.
        StageScene.Press(KeyCode.T, 70);
        EngineHost.RunFrames(150);
        Assert.Equal(new Vector3(5f, 1f, 100f), car.position);
        Assert.InRange(stage.stageTimerManager.GetStageTimeSeconds() - before, 3f, 4.5f);

        Wheel wheel = stage.playerManager.axles.rearAxle.rightWheel;
        // After the rear right tyre is punctured, the same hold repairs it, leaves no spare tyres
        // and shows a 15 s penalty.
        wheel.DoTirePuncture();

        StageScene.Press(KeyCode.T, 70);
        EngineHost.RunFrames(150);
        Assert.False(wheel.tirePuncture);
        Assert.Equal(0, stage.playerManager.GetNumSpareTires());
        Assert.Equal("+ 15s", GameObject.Find("HUD/Warnings/ResetCar/Text").GetComponent<UnityEngine.UI.Text>().text);

        car.position += new Vector3(5f, 0f, 0f);
        // With the car now 10 off course and both named wheels marked off the ground, eight
        // seconds pass and the car is recovered to (0, 1, 100) without any key press.
        stage.playerManager.axles.frontAxle.leftWheel.onGroundDown = wheel.onGroundDown = false;
        EngineHost.RunFrames(60 * 8);
        Assert.Equal(new Vector3(0f, 1f, 100f), car.position);
    }
}
