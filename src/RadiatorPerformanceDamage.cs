/*
 * Keeps the radiator condition of the selected car and saves it to the season data, without
 * storing the drivetrain it is given.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RadiatorPerformanceDamage : PerformanceDamage
{
    public RadiatorPerformanceDamage(Drivetrain drivetrain)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Radiator;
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
        // Radiator wear only counts through the manager's combined power multiplier, which weighs
        // it at up to a 20 percent loss, the same as engine wear.
        GameEntryPoint.EventManager.playerManager.performanceDamageManager.CalculateDamageEffectOnPowerMultiplier();
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Radiator = PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Radiator = PerformanceConditionAtStartOfStage;
    }
}
