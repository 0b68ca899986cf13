/*
 * Lengthens the drivetrain's gear shift time as transmission condition drops, and stores the
 * condition in the season save data. Init captures the original shift time once, using -1 to mark
 * it as not yet captured. Until that capture has happened, SetPerformance calls back into Init.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class TransmissionPerformanceDamage : PerformanceDamage
{
    Drivetrain drivetrain;
    private const float ORIGINAL_SHIFT_TIME_UNINITIALIZED = -1f;
    private float originalGearShiftTime = ORIGINAL_SHIFT_TIME_UNINITIALIZED;

    public TransmissionPerformanceDamage(Drivetrain drivetrain)
    {
        PerformanceCondition = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Transmission;
        this.drivetrain = drivetrain;
        Init();
    }

    public override void Init()
    {
        // The marker check stops a second Init from capturing an already lengthened shift time as
        // the original.
        if (drivetrain.HasLoadedSetup && originalGearShiftTime == ORIGINAL_SHIFT_TIME_UNINITIALIZED)
        {
            originalGearShiftTime = drivetrain.shiftTime;
            SetPerformance();
            HasInitialized = true;
        }
        else
        {             
            Debug.LogWarning("originalGearShiftTime not initialized, waiting for setup to load");
        }
    }

    public override void UpdatePerformanceDamage(float DamageAmountToAdd)
    {
        base.UpdatePerformanceDamage(DamageAmountToAdd);
        SetRallyData();
    }

    public override void SetPerformance()
    {
        if (originalGearShiftTime != ORIGINAL_SHIFT_TIME_UNINITIALIZED)
        {
            // Shift time is the original times (2 - condition), kept between 1x and 2x: 0.2 s at
            // condition 0.75 becomes 0.25 s.
            drivetrain.shiftTime = Mathf.Clamp(originalGearShiftTime * (1 + (1 - (float)PerformanceCondition)), originalGearShiftTime, originalGearShiftTime * 2);
        }
        else
        {
            Init();
        }
    }

    public override void SetRallyData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Transmission = PerformanceCondition;
    }

    public override void RevertRallyDataToStartOfStage()
    {
        base.RevertRallyDataToStartOfStage();
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Transmission = PerformanceConditionAtStartOfStage;
    }
}
