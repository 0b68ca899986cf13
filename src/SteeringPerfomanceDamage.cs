/*
 * Turns the saved steering condition into a steering pull on the car controller. The pull's
 * direction is picked at random when damage first appears and is then kept. Both the condition and
 * the signed pull are stored in the season save data, and the pull read at construction is kept as
 * the start-of-stage value for reverts. Unlike most trackers, Init always applies the effect,
 * since the controller needs no loaded setup.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class SteeringPerfomanceDamage : PerformanceDamage
{
    AxisCarController axisCarController;
    private float steeringAlignmentEffectAtStartOfStage;
    private float steeringAlignmentEffect;

    private const float MAX_PERFORMANCE_DEGRADATION = 0.1f;

    public SteeringPerfomanceDamage(AxisCarController axisCarController)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Steering;
        steeringAlignmentEffect = steeringAlignmentEffectAtStartOfStage = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.SteeringAlignment;
        this.axisCarController = axisCarController;
        Init();
    }

    public override void Init()
    {
        base.Init();
        SetPerformance();
    }

    public override void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        base.UpdatePerformanceDamage(DamageAmountToAdd);
        SetRallyData();
    }

    public override void SetPerformance()
    {
        float sigh = 0f;
        // Exact comparison: any condition below 1 gets a direction, while full condition leaves
        // the sign at 0, so the pull ends up 0.
        if (PerformanceCondition == MAX_PERFORMANCE_CONDITION)
        {
            steeringAlignmentEffect = 0f;
        }
        else if (steeringAlignmentEffect == 0)
        {
            //Assign randomly left or right
            if (UnityEngine.Random.Range(0f, 1f) <= 0.5f)
            {
                sigh = -1;
            }
            else
            {
                sigh = 1;
            }
        }
        else
        {
            // An existing pull keeps its side, so repeated damage doesn't flip which way the car
            // drifts.
            sigh = Mathf.Sign(steeringAlignmentEffect);
        }

        steeringAlignmentEffect = Mathf.Abs(MAX_PERFORMANCE_CONDITION - (float)PerformanceCondition) * sigh * MAX_PERFORMANCE_DEGRADATION;

        steeringAlignmentEffect = Mathf.Clamp(steeringAlignmentEffect, -0.1f, MAX_PERFORMANCE_DEGRADATION);
        // Condition 0.6 gives 0.4 * 0.1 = 0.04 before halving and 0.02 after; the largest pull is
        // plus or minus 0.05.
        steeringAlignmentEffect *= 0.5f;
        axisCarController.SteeringOutOfAlignmentEffect = steeringAlignmentEffect;
    }

    public override void SetRallyData()
    {       
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Steering = PerformanceCondition;
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.SteeringAlignment = steeringAlignmentEffect;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        PerformanceCondition = PerformanceConditionAtStartOfStage;
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Steering = PerformanceConditionAtStartOfStage;
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.SteeringAlignment = steeringAlignmentEffectAtStartOfStage;
    }
}
