/*
 * Base for each damageable system. It holds a condition from 0 to 1, where 1 is undamaged. Damage,
 * repair and hard set each clamp that value, apply it with SetPerformance and then save it with
 * SetRallyData. Init remembers the condition at stage start so a revert can restore it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public abstract class PerformanceDamage
{
    public bool HasInitialized = false;
    public static float MAX_PERFORMANCE_CONDITION = 1f;
    private const float MIN_PERFORMANCE_CONDITION = 0f;

    public abstract void SetPerformance();
    public abstract void SetRallyData();
    /// <summary>
    /// Stored as an obscured float; subclasses cast it back to float when computing their effects.
    /// </summary>
    public ObscuredFloat PerformanceCondition = 1f;
    public float PerformanceConditionAtStartOfStage = 1f;

    public virtual void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        PerformanceCondition -= DamageAmountToAdd;
        PerformanceCondition = Mathf.Clamp(PerformanceCondition, MIN_PERFORMANCE_CONDITION, MAX_PERFORMANCE_CONDITION);        
        SetPerformance();
        SetRallyData();
    }

    public virtual void Init() 
    {
        //Cannot set performance here as not all relevent data has been loaded yet
        PerformanceConditionAtStartOfStage = PerformanceCondition;
        HasInitialized = true;
    }

    public void Repair(float DamageToRepair)
    {
        PerformanceCondition = Mathf.Clamp01(PerformanceCondition + DamageToRepair);
        SetPerformance();
        SetRallyData();
    }

    public void HardSetPerformanceDamage(float NewValue)
    {
        PerformanceCondition = NewValue;
        PerformanceCondition = Mathf.Clamp(PerformanceCondition, MIN_PERFORMANCE_CONDITION, MAX_PERFORMANCE_CONDITION);

        SetPerformance();
        SetRallyData();
    }

    public virtual void RevertRallyDataToStartOfStage()
    {
        // Only resets the value; callers must call SetPerformance afterwards to reapply it, as the
        // manager's revert does.
        PerformanceCondition = PerformanceConditionAtStartOfStage;
    }

}
