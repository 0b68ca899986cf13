/*
 * Owns one damage tracker for each of six car systems, spreads incoming damage across them at
 * random, and carries out repairs, reverts and condition queries by system. The engine, radiator
 * and turbo trackers don't act on the car themselves. Instead they call back into
 * CalculateDamageEffectOnPowerMultiplier here, which folds their three conditions into the
 * drivetrain's power multiplier. Trackers whose car setup wasn't loaded at construction stay
 * uninitialized until Update retries their Init.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;

public class PerformanceDamageManager
{
    private List<PerformanceDamage> DamageablePartsList;
    private const float MAX_PERFORMANCE_CONDITION = 1f;
    /// <summary>
    /// Position of the turbo tracker in DamageablePartsList; it is only correct while the
    /// constructor adds the trackers in the order below.
    /// </summary>
    private const float INDEX_OF_TURBO = 2;
    private Drivetrain drivetrain;
    private float originalMaxPower;
    private float originalMaxTorque;

    public EnginePerformanceDamage enginePerformanceDamage;
    public RadiatorPerformanceDamage radiatorPerformanceDamage;
    public TurboPerformanceDamage turboPerformanceDamage;
    public TransmissionPerformanceDamage transmissionPerformanceDamage;
    public AerodynamicsPerformanceDamage aerodynamicsPerformanceDamage;
    public SteeringPerfomanceDamage steeringPerfomanceDamage;
    public bool HaveRepairsBeenMade = false;

    public PerformanceDamageManager(Drivetrain drivetrain, AerodynamicResistance aerodynamicResistance, Axles axles, AxisCarController axisCarController)
    {       
        // Each tracker's constructor reads its saved condition and tries Init straight away.
        enginePerformanceDamage = new EnginePerformanceDamage(drivetrain);
        radiatorPerformanceDamage = new RadiatorPerformanceDamage(drivetrain);
        turboPerformanceDamage = new TurboPerformanceDamage(drivetrain);
        transmissionPerformanceDamage = new TransmissionPerformanceDamage(drivetrain);
        aerodynamicsPerformanceDamage = new AerodynamicsPerformanceDamage(aerodynamicResistance);
        steeringPerfomanceDamage = new SteeringPerfomanceDamage(axisCarController);

        DamageablePartsList = new List<PerformanceDamage>();
        // The turbo must be added third, matching INDEX_OF_TURBO, for random damage to skip it on
        // naturally aspirated cars.
        DamageablePartsList.Add(enginePerformanceDamage);
        DamageablePartsList.Add(radiatorPerformanceDamage);
        DamageablePartsList.Add(turboPerformanceDamage);
        DamageablePartsList.Add(transmissionPerformanceDamage);
        DamageablePartsList.Add(aerodynamicsPerformanceDamage);
        DamageablePartsList.Add(steeringPerfomanceDamage);

        this.drivetrain = drivetrain;

        // Calculate the damage performance multiplier
        if (drivetrain.HasLoadedSetup)
        {
            originalMaxPower = drivetrain.maxPower;
            originalMaxTorque = drivetrain.maxTorque;
            CalculateDamageEffectOnPowerMultiplier();
        }
    }

    public void RepairAllDamage()
    {
        Debug.Log("Repaired all damage");
        // Set so callers can see that repairs happened; nothing here clears it.
        HaveRepairsBeenMade = true;
        foreach(PerformanceDamage performancePart in DamageablePartsList)
        {
            // Repairing by the maximum condition brings every tracker to 1, since Repair clamps to
            // 0..1.
            performancePart.Repair(PerformanceDamage.MAX_PERFORMANCE_CONDITION);
            performancePart.SetPerformance();
        }
        GameEntryPoint.EventManager.playerManager.dirtynessManager.ResetDirtTexture();
    }

    public void RepairDamageOnPart(RepairsManagerUI.SystemToRepair systemToRepair, float amountToRepair)
    {
        HaveRepairsBeenMade = true;
        switch (systemToRepair)
        {
            case RepairsManagerUI.SystemToRepair.ENGINE:
                enginePerformanceDamage.Repair(amountToRepair);
                break;
            case RepairsManagerUI.SystemToRepair.RADIATOR:
                radiatorPerformanceDamage.Repair(amountToRepair);
                break;
            case RepairsManagerUI.SystemToRepair.GEARBOX:
                transmissionPerformanceDamage.Repair(amountToRepair);
                break;
            case RepairsManagerUI.SystemToRepair.TURBO:
                turboPerformanceDamage.Repair(amountToRepair);
                break;
            case RepairsManagerUI.SystemToRepair.SUSPENSION:
                // Suspension repairs go to the steering tracker.
                steeringPerfomanceDamage.Repair(amountToRepair);
                break;
            case RepairsManagerUI.SystemToRepair.CLEANCAR:
                // Records the current dirtiness as the starting value before lowering it by the
                // repair amount. The same amount is then repaired on aerodynamics, so cleaning
                // also undoes the drag loss.
                GameEntryPoint.EventManager.playerManager.dirtynessManager.SetInitialCarDirtyness(GameEntryPoint.EventManager.playerManager.dirtynessManager.GetDirtyness());
                float newDirtyness = GameEntryPoint.EventManager.playerManager.dirtynessManager.GetDirtyness() - amountToRepair;
                GameEntryPoint.EventManager.playerManager.dirtynessManager.SetCarDirtyness(newDirtyness, true);
                aerodynamicsPerformanceDamage.Repair(amountToRepair);
                break;
            default:
                throw new System.Exception("unknown system to repair");
        }
    }

    public float GetConditionOfPart(RepairsManagerUI.SystemToRepair systemToRepair)
    {
        switch (systemToRepair)
        {
            case RepairsManagerUI.SystemToRepair.ENGINE:
                return enginePerformanceDamage.PerformanceCondition;
            case RepairsManagerUI.SystemToRepair.RADIATOR:
                return radiatorPerformanceDamage.PerformanceCondition;
            case RepairsManagerUI.SystemToRepair.GEARBOX:
                return transmissionPerformanceDamage.PerformanceCondition;
            case RepairsManagerUI.SystemToRepair.TURBO:
                return turboPerformanceDamage.PerformanceCondition;
            case RepairsManagerUI.SystemToRepair.SUSPENSION:
                return steeringPerfomanceDamage.PerformanceCondition;
            case RepairsManagerUI.SystemToRepair.CLEANCAR:
                // Returns the dirtiness manager's value instead of a tracker condition.
                return GameEntryPoint.EventManager.playerManager.dirtynessManager.GetDirtyness();
            default:
                throw new System.Exception("unknown system to repair");
        }
    }

    public void DamageRandomComponent(float DamageAmountToAdd)
    {
        int randomIndex;
        float dammageScaler = 0f;
        if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            // A saved level of 2 gives a scaler of 0.5, so a hit of 0.2 becomes 0.1; a missing
            // setting defaults to 0, which cancels all damage.
            dammageScaler = SaveGame.GetInt(SaveConstants.SETTINGS_CAREER_DAMAGE_LEVEL, 0) / 4f; //its an int, but we need it to be somewhere between 0 and 1;
        }
        else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            dammageScaler = SaveGame.GetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL, 0) / 4f; //its an int, but we need it to be somewhere between 0 and 1;
        }
        else
        {
            // Modes other than career and custom always halve the damage.
            dammageScaler = 0.5f;
        }
        DamageAmountToAdd = DamageAmountToAdd * dammageScaler;

        // For cars that aren't naturally aspirated, the first draw is used at once. For naturally
        // aspirated cars the draw repeats until it isn't the turbo, so their turbo never takes
        // random damage.
        do
        {
            randomIndex = UnityEngine.Random.Range(0, DamageablePartsList.Count);
            if (CarManager.GetCarStatsForCar(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar).Aspiration != CarSpecs.EngineAspiration.NATURAL)
            {
                DamageComponenent(DamageAmountToAdd, randomIndex);
                return;
            }
        }
        while (randomIndex == INDEX_OF_TURBO);
        DamageComponenent(DamageAmountToAdd, randomIndex);

    }

    private void DamageComponenent(float DamageAmountToAdd, int randomIndex)
    {
        // The integer Random.Range excludes its upper bound, so randomIndex is always a valid
        // position in the list.
        DamageablePartsList[randomIndex].UpdatePerformanceDamage(DamageAmountToAdd);
    }

    public void Update()
    {
        foreach (PerformanceDamage performanceDamage in DamageablePartsList)
        {
            // Retries Init for trackers whose setup wasn't loaded earlier; each one marks itself
            // initialized once it succeeds.
            if (!performanceDamage.HasInitialized)
            {
                performanceDamage.Init();
            }
        }
    }

    public void CalculateDamageEffectOnPowerMultiplier()
    {        
        originalMaxPower = drivetrain.maxPower;
        originalMaxTorque = drivetrain.maxTorque;

        float maxEnginePerformanceDamagePercentageReduction = 0.2f;
        float maxRadiatorPerformanceDamagePercentageReduction = 0.2f;
        float maxTurboPerformanceDamagePercentageReduction = 0.1f;

        float EnginePerformanceDamageMultiplier = (1f - enginePerformanceDamage.PerformanceCondition) * maxEnginePerformanceDamagePercentageReduction;
        float RadiatorPerformanceDamageMultiplier = (1f - radiatorPerformanceDamage.PerformanceCondition) * maxRadiatorPerformanceDamagePercentageReduction;
        float TurboPerformanceDamageMultiplier = 0;
        if (CarManager.GetCarStatsForCar(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar).Aspiration != CarSpecs.EngineAspiration.NATURAL)
        {
            TurboPerformanceDamageMultiplier = (1f - turboPerformanceDamage.PerformanceCondition) * maxTurboPerformanceDamagePercentageReduction; //Turbo penalty is half of others
        }
        // Engine and radiator can each remove up to 20 percent and the turbo up to 10 percent. For
        // example, engine 0.5, radiator 1 and turbo 0 on a turbo car give 1 - (0.1 + 0 + 0.1) =
        // 0.8, and the lowest possible value is 0.5.
        float powerMultiplier = 1f - (EnginePerformanceDamageMultiplier + RadiatorPerformanceDamageMultiplier + TurboPerformanceDamageMultiplier);
        drivetrain.powerMultiplier = powerMultiplier;
    }

    public void HardSetAerodynamicsPerformanceDamage(float NewValue)
    {
        aerodynamicsPerformanceDamage.HardSetPerformanceDamage(NewValue);
    }

    public void RevertAllPerformanceDamageThisStage()
    {
        foreach (PerformanceDamage performancePart in DamageablePartsList)
        {
            // Revert only restores the stored condition, so SetPerformance is needed to push it
            // back onto the car.
            performancePart.RevertRallyDataToStartOfStage();
            performancePart.SetPerformance();
        }
        // Dirtiness is reverted as well, matching the way cleaning also repairs aerodynamics.
        GameEntryPoint.EventManager.playerManager.dirtynessManager.RevertCarDirtynessToStartOfStage();
    }

    public void DisplayDebugInfo()
    {
        // Spawns the debug prefab only when no object with that name is found in the scene.
        if(GameObject.Find("ShowPerformanceDamageDebug") == null)
        {
            MonoBehaviour.Instantiate(Resources.Load("Prefabs/Debug/ShowPerformanceDamageDebug", typeof(GameObject)));
        }
    }
}
