/*
 * Holds the turbo condition of the selected car, read from and written back to the season save
 * data.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TurboPerformanceDamage : PerformanceDamage
{
    public TurboPerformanceDamage(Drivetrain drivetrain)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Turbo;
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
        // The manager only adds the turbo term, up to a 10 percent power loss, for cars whose
        // aspiration isn't natural, so on naturally aspirated cars this recalculation leaves the
        // turbo share at zero.
        GameEntryPoint.EventManager.playerManager.performanceDamageManager.CalculateDamageEffectOnPowerMultiplier();
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Turbo = PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Turbo = PerformanceConditionAtStartOfStage;
    }
}
