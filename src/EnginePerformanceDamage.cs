/*
 * Tracks the engine condition of the selected car in the season save data. Its effect on the car
 * goes through the manager's shared power multiplier rather than through the drivetrain passed to
 * the constructor.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EnginePerformanceDamage : PerformanceDamage
{
    public EnginePerformanceDamage(Drivetrain drivetrain)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Engine;
        Init();
    }

    public override void Init()
    {
        base.Init();
    }

    public override void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        base.UpdatePerformanceDamage(DamageAmountToAdd);
        SetRallyData();
    }

    public override void SetPerformance()
    {
        // Recomputes the combined multiplier from the engine, radiator and turbo conditions
        // together, so a change in any one of the three refreshes the whole value.
        GameEntryPoint.EventManager.playerManager.performanceDamageManager.CalculateDamageEffectOnPowerMultiplier();
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Engine = PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Engine = PerformanceConditionAtStartOfStage;
    }
}
