/*
 * Stage tests of car damage: a wall is put ahead of the player's car and the car is driven into it
 * at a chosen speed. The five mechanical parts of the season's selected car are summed to judge
 * damage, with 5 meaning none was taken. The tests follow an impact through the service, where
 * repairs must fit a time budget, and show that worn brakes alone prompt the service. They also
 * rank impacts by speed: a knock that only rumbles, a crash that damages, and one that ends the
 * stage with a DNF.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DamageTests : GameTest
{
    private static Car.PerformancePartsCondition Parts
    {
        // Read on each use, so it reflects the car after every step.
        get { return GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition; }
    }

    // Aerodynamics follows the dirt, not impacts.
    private static float Sum(Car.PerformancePartsCondition p)
    {
        return p.Engine + p.Radiator + p.Turbo + p.Transmission + p.Steering;
    }

    // The car meets a wall at z as the physics would: moving at speed into it (the part hit is drawn from a
    // fixed seed).
    private static void HitWallAt(float z, float speed)
    {
        Random.InitState(3);
        new GameObject("Wall").AddComponent<BoxCollider>().transform.position = new Vector3(0f, 1f, z);
        GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity = new Vector3(0f, 0f, speed);
        StageScene.DriveTo(z - 2f);
        // The rumble's coroutine set the motors after this frame's send, if the impact came in its fixed step.
        EngineHost.RunFrames(1);
    }

    [Fact]
    public void AnImpactDamagesAPartThatTheServiceRepairsWithinItsTime()
    {
        SaveGame.SetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL, 2);
        StageScene.SetUpCustomRally(3);
        StageScene.Build();
        StageScene.ToUnderway();
        HitWallAt(60f, 40f);
        float damaged = Sum(Parts);
        Assert.True(damaged < 5f);

        // Stage index 2 is preceded by a service, as the worn-brakes test also shows, so
        // rebuilding there brings up a pre-stage screen with repairs.
        GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex = 2;
        StageScene.Build();
        EngineHost.RunFrames(2);
        StageScene.Press(KeyCode.Space);
        EngineHost.RunFrames(30);
        EventManager stage = GameEntryPoint.EventManager;
        stage.preStageScreen.RepairsButton.onClick.Invoke();
        RepairsManagerUI service = Object.FindObjectOfType<RepairsManagerUI>();
        service.AutoAssignRepairsButton.onClick.Invoke();
        Assert.True(Sum(Parts) > damaged);
        // Spent time is counted as the white Images whose grandparent is named Time. Engine
        // repairs of 0 are then assigned until AssignRepair refuses, so used plus more must equal
        // the budget of 7.
        int used = service.GetComponentsInChildren<UnityEngine.UI.Image>().Count(i => i.transform.parent.parent.name == "Time" && i.color == Color.white);
        int more = 0;
        while (service.AssignRepair(RepairsManagerUI.SystemToRepair.ENGINE, 0f))
            more++;
        Assert.Equal(7, used + more);
    }

    [Fact]
    public void WornBrakesAloneAskForTheServiceBeforeItsStage()
    {
        StageScene.SetUpCustomRally(3);
        Parts.Brakes = 0.5f;
        GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex = 2;
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();
        Assert.Equal(EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN, stage.status);
        Assert.True(stage.preStageScreen.RepairsPromptPanel.gameObject.activeSelf);
    }

    [Fact]
    public void AKnockOnlyRumblesACrashDamagesAndAVeryHardOneEndsTheStage()
    {
        SaveGame.SetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL, 2);
        Rewired.ReInput.SetInput(Rewired.ControllerType.Joystick, 0, -1, 1f);
        StageScene.SetUpCustomRally();
        StageScene.Build();
        EventManager stage = StageScene.ToUnderway();

        HitWallAt(60f, 20f);
        // At 20 no part is harmed, yet the rumble still starts.
        Assert.Equal(5f, Sum(Parts));
        Assert.Equal(0.2f, StageScene.LeftMotor(), 3);
        // The knock's rumble still runs after 30 frames and has stopped by 45.
        EngineHost.RunFrames(30);
        Assert.Equal(0.2f, StageScene.LeftMotor(), 3);
        EngineHost.RunFrames(15);
        Assert.Equal(0f, StageScene.LeftMotor());

        HitWallAt(120f, 40f);
        Assert.True(Sum(Parts) < 5f);
        Assert.Equal(EventStatusEnums.EventStatus.UNDERWAY, stage.status);

        // At 80 the stage ends at once: after its finishing animation the HUD time reads as
        // terminal damage, the timer holds the DNF time and the post-stage Continue button stays
        // disabled.
        HitWallAt(180f, 80f);
        Assert.Equal(EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION, stage.status);
        EngineHost.RunFrames(120);
        Assert.StartsWith(I2.Loc.ScriptLocalization.terminal_damage, stage.hudManager.TimeText.text);
        Assert.Equal(StageTimerManager.DNF_TIME, stage.stageTimerManager.GetStageTimeSeconds());
        Assert.False(stage.postStageScreen.ContinueButton.interactable);
    }
}
