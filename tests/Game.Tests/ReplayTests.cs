/*
 * Records a custom stage driven along a known sine path, then plays it back. One test checks the
 * playback against the path, the replay overlay, the camera switch and photo mode. The other
 * checks pause, rewind and leaving the replay. Both start from DriveStage, which ends once the
 * replay is running.
 */
using Cinemachine;
using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class ReplayTests : GameTest
{
    /// <summary>
    /// The lateral offset has a 3 m amplitude. x is 0 at z = 0 and reaches 3 at z = 10π ≈ 31.4, so
    /// playback can be checked against a known x at any z.
    /// </summary>
    private static float PathX(float z)
    {
        return 3f * System.MathF.Sin(z / 20f);
    }

    /// <summary>
    /// Runs one extra frame after the release, unlike StageScene.Press, so the release is seen
    /// before the next input. Two presses in a row therefore read as two separate presses.
    /// </summary>
    private static void Press(KeyCode key, int frames = 1)
    {
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 1f);
        EngineHost.RunFrames(frames);
        ReInput.SetInput(ControllerType.Keyboard, 0, (int)key, 0f);
        EngineHost.RunFrames(1);
    }

    // A custom stage driven along the path at a metre a frame, then the frames to its replay.
    private static EventManager DriveStage()
    {
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        Transform car = stage.playerManager.PlayerObject.transform;
        // Each frame moves the car 1 m along z and sets its x from PathX, which gives the
        // recording an exact trajectory. The loop runs until the status leaves UNDERWAY.
        while (stage.status == Status.UNDERWAY)
        {
            float z = car.position.z + 1f;
            car.position = new Vector3(PathX(z), 0f, z);
            EngineHost.RunFrames(1);
        }
        // StageRunTests also waits 120 frames after finishing before it finds the REPLAY status.
        EngineHost.RunFrames(120);
        return stage;
    }

    [Fact]
    public void StageIsRecordedAndPlayedBackAlongItsPathThenPhotoModeChangesAnEffect()
    {
        EventManager stage = DriveStage();
        Transform car = stage.playerManager.PlayerObject.transform;
        Assert.Equal(Status.REPLAY, stage.status);
        Assert.True(ReplayManager.Instance().CurrentReplayDataRecording().keys.Count > 50);
        Assert.False(stage.cameraManager.stageCamera.enabled);

        // Played back as driven: on the path, a metre a frame.
        EngineHost.RunFrames(60);
        // Each sampled frame must advance z by 1 m within 5% and keep x within 5 cm of the path at
        // the new z.
        for (int i = 0; i < 60; i++)
        {
            float z = car.position.z;
            EngineHost.RunFrames(1);
            Assert.InRange(car.position.z - z, 0.95f, 1.05f);
            Assert.InRange(car.position.x - PathX(car.position.z), -0.05f, 0.05f);
        }

        // Reopening the replay from the results shows its overlay fully after 60 frames. A press
        // of H must fade it out.
        stage.postStageScreen.ViewReplay();
        EngineHost.RunFrames(60);
        CanvasGroup overlay = stage.hudManager.replayControlsOverlay.GetComponent<CanvasGroup>();
        Assert.Equal(1f, overlay.alpha);
        Press(KeyCode.H);
        EngineHost.RunFrames(60);
        Assert.Equal(0f, overlay.alpha);
        // Two C presses must leave the GAMEPLAY virtual camera with priority 1.
        Press(KeyCode.C);
        Press(KeyCode.C);
        Assert.Equal(1, GameObject.Find("ReplayCameras/GAMEPLAY/Camera").GetComponent<CinemachineVirtualCamera>().Priority);
        Press(KeyCode.P);
        EngineHost.RunFrames(90);
        Assert.True(ReplayManager.Instance().isInPhotoMode);
        Assert.Equal(1f, stage.pauseScreen.PhotoModePanel.GetComponent<CanvasGroup>().alpha);
        stage.hudManager.ShowPhotoModeEffects();
        PhotoModeEffectsManager effects = stage.hudManager.photoModeEffectsManager;
        // AddCamera fills this profile with one instance of every post-process effect type.
        // Holding right for 30 frames with the vignette row selected must raise the vignette
        // intensity.
        Vignette vignette = Camera.main.GetComponent<PostProcessVolume>().profile.GetSetting<Vignette>();
        float before = vignette.intensity.value;
        EventSystem.current.SetSelectedGameObject(effects.VignetteSelectable.gameObject);
        Press(KeyCode.RightArrow, 30);
        Assert.True(vignette.intensity.value > before);
        // Two Escapes are needed before photo mode and its camera component are both off.
        Press(KeyCode.Escape);
        Press(KeyCode.Escape);
        Assert.False(ReplayManager.Instance().isInPhotoMode);
        Assert.False(stage.pauseScreen.calvoriaPhotoMode.enabled);
    }

    [Fact]
    public void ReplayPausesRewindsAndEndsFromItsControls()
    {
        EventManager stage = DriveStage();
        Transform car = stage.playerManager.PlayerObject.transform;
        stage.postStageScreen.ViewReplay();
        EngineHost.RunFrames(120);
        // While paused, the time scale is 0 and z stays the same across 30 frames. A second Space
        // resumes, and 30 frames of left arrow must carry the car back more than 10 m.
        Press(KeyCode.Space);
        float z = car.position.z;
        EngineHost.RunFrames(30);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(z, car.position.z);

        Press(KeyCode.Space);
        Press(KeyCode.LeftArrow, 30);
        Assert.True(car.position.z < z - 10f);

        // Escape hides the replay HUD and shows the results again. AddUI made the results the base
        // panel.
        Press(KeyCode.Escape);
        EngineHost.RunFrames(60);
        Assert.Equal(0f, stage.hudManager.ReplayHudGroup.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(1f, stage.postStageScreen.GetComponent<CanvasGroup>().alpha);
    }
}
