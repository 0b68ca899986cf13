/*
 * Checks that rumble works again after a paused stage is left. With a joystick input set, the
 * stage is paused with Escape and its pause screen retired, and after the scene change a 0.6
 * left-motor request reads back as 0.3.
 */
using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class VibrationTests : GameTest
{
    [Fact]
    public void MotorsRunAgainAfterLeavingAPausedStage()
    {
        ReInput.SetInput(ControllerType.Joystick, 0, -1, 1f);
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        StageScene.Press(KeyCode.Escape);
        Assert.Equal(EventStatusEnums.EventStatus.PAUSED, stage.status);

        stage.pauseScreen.Retire();
        EngineHost.RunFrames(120);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        VibrationSingleton.instance.SetLeftMotorStrength(0.6f);
        EngineHost.RunFrames(1);
        // The third argument compares to three decimal places. The expected value is half the
        // requested 0.6.
        Assert.Equal(0.3f, StageScene.LeftMotor(), 3);
    }
}
