/*
 * Turns the saved aerodynamics condition of the selected car into a drag coefficient on the given
 * resistance component, and writes condition changes back to the season save data. The constructor
 * loads the condition and tries Init. If the setup isn't loaded yet, Init only warns and leaves
 * HasInitialized false, so the manager's Update retries it. Init must capture the unscaled Cx
 * before SetPerformance overwrites it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class AerodynamicsPerformanceDamage : PerformanceDamage
{
    private AerodynamicResistance aerodynamicResistance;
    private float originalCoefficient;
    private float originalArea;

    private const float MAX_PERFORMANCE_DEGRADATION = 0.98f;

    public AerodynamicsPerformanceDamage(AerodynamicResistance aerodynamicResistance)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Aerodynamics;
        this.aerodynamicResistance = aerodynamicResistance;
        Init();
    }

    public override void Init()
    {
        if (aerodynamicResistance.HasLoadedSetup)
        {
            originalCoefficient = aerodynamicResistance.Cx;
            originalArea = aerodynamicResistance.Area;
            SetPerformance();
            base.Init();
        }
        else
        {
            Debug.LogWarning("AerodynamicsPerformanceDamage not initialized, waiting for setup to load");
        }
    }

    public override void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        base.UpdatePerformanceDamage(DamageAmountToAdd);
        SetRallyData();
    }

    public override void SetPerformance()
    {
        // Scales Cx up from the captured original: with Cx 0.3, condition 0.5 gives 0.3 * 1.49 =
        // 0.447, condition 0 keeps 0.3, and the clamp caps it at 1.98 times the original.
        aerodynamicResistance.Cx = Mathf.Clamp( originalCoefficient * (1 + ((float)PerformanceCondition * MAX_PERFORMANCE_DEGRADATION)), originalCoefficient, originalCoefficient * (1 + MAX_PERFORMANCE_DEGRADATION));
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Aerodynamics = PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Aerodynamics = PerformanceConditionAtStartOfStage;
    }
}
