/*
 * Maps the saved brake condition of the selected car onto brake friction torque for both axles,
 * and stores condition changes in the season save data. Like the other trackers it reads the
 * condition in the constructor. It only captures the baseline torque once the axle setup has
 * loaded, and warns and stays uninitialized otherwise.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BrakePerformanceDamage : PerformanceDamage
{
    Axles axles;
    private float originalBrakePower;

    //This is not 100% as having 100% brake pedal, no activation when holding down brake will still break the vehicle
    private const float MAX_PERFORMANCE_DEGRADATION = 0.75f;

    public BrakePerformanceDamage(Axles axles)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Brakes;
        this.axles = axles;
        Init();
    }

    public override void Init()
    {
        if (axles.HasLoadedSetup)
        {
            // The first wheel's torque is the baseline for both axles, so SetPerformance must not
            // run before this capture.
            originalBrakePower = axles.allWheels[0].brakeFrictionTorque;
            SetPerformance();
            base.Init();
        }
        else
        {
            Debug.LogWarning("BrakePerformanceDamage not initialized, waiting for setup to load");
        }           
    }

    public override void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        base.UpdatePerformanceDamage(DamageAmountToAdd);
        SetRallyData();
    }

    public override void SetPerformance()
    {
        // Torque is the original scaled by condition but never below 75 percent: condition 0.9
        // gives 0.9 times, and condition 0.5 is raised to 0.75 times.
        float clampedBrakeFrictionTorque = Mathf.Clamp(originalBrakePower * (float)PerformanceCondition, originalBrakePower*MAX_PERFORMANCE_DEGRADATION, originalBrakePower);
        axles.frontAxle.brakeFrictionTorque = clampedBrakeFrictionTorque;
        axles.rearAxle.brakeFrictionTorque = clampedBrakeFrictionTorque;
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Brakes = (float)PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Brakes = PerformanceConditionAtStartOfStage;
    }
}
