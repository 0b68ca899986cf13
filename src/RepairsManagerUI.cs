/*
 * Drives the repair screen: each system's CustomButtonRepairs gets a starting condition index
 * derived from the player's part damage, and a shared pool of seven repairs is spent or refunded
 * through AssignRepair and RemoveRepair. Both forward the change to the performance damage manager
 * and recolour the time display. Init must run once before anything else, because it fills the
 * button list and time images that other methods index. AutoAssignRepairs clears each button's new
 * repairs, then spreads the pool over the engine parts first, then turbo and suspension, then
 * cleaning.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RepairsManagerUI : MonoBehaviour {
    public enum SystemToRepair
    {
        ENGINE, RADIATOR, GEARBOX, TURBO, SUSPENSION, CLEANCAR
    }

    /// <summary>
    /// Number of condition steps per system; GetStartingConditionIndex scales the 0 to 1 part
    /// condition onto 0 to this value.
    /// </summary>
    private const int ENGINE_MAXCONDITION = 5;
    private const int RADIATOR_MAXCONDITION = 5;
    private const int GEARBOX_MAXCONDITION = 4;
    private const int TURBO_MAXCONDITION = 3;
    private const int SUSPENSION_MAXCONDITION = 3;
    private const int CLEANCAR_MAXCONDITION = 2;

    public CustomButtonRepairs EngineCondition;
    public CustomButtonRepairs RadiatorCondition;
    public CustomButtonRepairs GearboxCondition;
    public CustomButtonRepairs TurboCondition;
    public CustomButtonRepairs SuspensionCondition;
    public CustomButtonRepairs CleancarCondition;

    public CustomButtonAutoAssignRepairs AutoAssignRepairsButton;

    /// <summary>
    /// Built at the end of Init; RemoveAllNewRepairs iterates it, so it stays null until Init has
    /// run.
    /// </summary>
    private List<CustomButtonRepairs> RepairButtonList;

    public Text RepairDescriptionText;
    /// <summary>
    /// UpdateGraphics indexes the first MAX_REPAIRS of these images, so the Graphics object must
    /// hold at least seven.
    /// </summary>
    private List<Image> TimeLeftDisplay;

    private const int MAX_REPAIRS = 7;
    private int repairsLeft = 0;
    
    private Color SpecialBlue;

    private bool HasInitialized = false;

    public void Init()
    {
        // The flag is set before the work, so a repeat call returns at once and does not refill
        // repairsLeft.
        if (!HasInitialized)
        {
            HasInitialized = true;
        }
        else
        {
            return;
        }
        repairsLeft = MAX_REPAIRS;

        EngineCondition.Init(this, SystemToRepair.ENGINE, GetStartingConditionIndex(SystemToRepair.ENGINE, ENGINE_MAXCONDITION), ENGINE_MAXCONDITION, false);
        RadiatorCondition.Init(this, SystemToRepair.RADIATOR, GetStartingConditionIndex(SystemToRepair.RADIATOR, RADIATOR_MAXCONDITION), RADIATOR_MAXCONDITION, false);
        GearboxCondition.Init(this, SystemToRepair.GEARBOX, GetStartingConditionIndex(SystemToRepair.GEARBOX, GEARBOX_MAXCONDITION), GEARBOX_MAXCONDITION, false);
        TurboCondition.Init(this, SystemToRepair.TURBO, GetStartingConditionIndex(SystemToRepair.TURBO, TURBO_MAXCONDITION), TURBO_MAXCONDITION, false);
        SuspensionCondition.Init(this, SystemToRepair.SUSPENSION, GetStartingConditionIndex(SystemToRepair.SUSPENSION, SUSPENSION_MAXCONDITION), SUSPENSION_MAXCONDITION, false);
        CleancarCondition.Init(this, SystemToRepair.CLEANCAR, GetStartingConditionIndex(SystemToRepair.CLEANCAR, CLEANCAR_MAXCONDITION), CLEANCAR_MAXCONDITION, false);

        AutoAssignRepairsButton.Init();

        // Must be assigned before the UpdateGraphics call below, which reads it.
        TimeLeftDisplay = new List<Image>(transform.Find("Buttons (VerticalLayout)/Time/Graphics").GetComponentsInChildren<Image>());
        ColorUtility.TryParseHtmlString("#1AABEC", out SpecialBlue);
        UpdateGraphics();

        RepairButtonList = new List<CustomButtonRepairs>();
        RepairButtonList.Add(EngineCondition);
        RepairButtonList.Add(RadiatorCondition);
        RepairButtonList.Add(GearboxCondition);
        RepairButtonList.Add(TurboCondition);
        RepairButtonList.Add(SuspensionCondition);
        RepairButtonList.Add(CleancarCondition);
    }

    private void RemoveAllNewRepairs()
    {
        foreach (CustomButtonRepairs Button in RepairButtonList) {
            if (Button != null)
            {
                Button.RemoveAllNewRepairs();
            }
        }
    }

    /// <summary>
    /// Spends one repair from the pool and applies amountToRepair to the part; once the pool is
    /// empty it returns false and changes nothing.
    /// </summary>
    public bool AssignRepair(SystemToRepair systemToRepair, float amountToRepair) {
        if (repairsLeft > 0) {
            repairsLeft--;

            print("doing repairs. Repairs left: " + repairsLeft);

            GameEntryPoint.EventManager.playerManager.performanceDamageManager.RepairDamageOnPart(systemToRepair, amountToRepair);
            UpdateGraphics();

            return true;
        }
        return false;
    }

    public bool RemoveRepair(SystemToRepair systemToRepair, float amountToRepair)
    {
        if (repairsLeft < MAX_REPAIRS)
        {
            repairsLeft++;

            print("UNdoing repairs. Repairs left: " + repairsLeft);

            // Undoes a repair by applying the negated amount and returning one unit to the pool;
            // this is refused once the pool is full.
            GameEntryPoint.EventManager.playerManager.performanceDamageManager.RepairDamageOnPart(systemToRepair, -amountToRepair);
            UpdateGraphics();

            return true;
        }
        return false;
    }

    public void AutoAssignRepairs()
    {
        if (!HasInitialized)
        {
            Init();
        }

        RemoveAllNewRepairs();

        List<CustomButtonRepairs> EnginesList = new List<CustomButtonRepairs>();
        List<CustomButtonRepairs> HighRiskList = new List<CustomButtonRepairs>();
        List<CustomButtonRepairs> LowRiskList = new List<CustomButtonRepairs>();

        EnginesList.Add(this.EngineCondition);
        EnginesList.Add(this.RadiatorCondition);
        EnginesList.Add(this.GearboxCondition);

        // An inactive turbo button is left out, so no repairs are spent on it.
        if (this.TurboCondition.gameObject.activeInHierarchy)
        {
            HighRiskList.Add(this.TurboCondition);
        }
        HighRiskList.Add(this.SuspensionCondition);

        LowRiskList.Add(this.CleancarCondition);

        // Call order sets priority: the engine group can use up the whole pool before the later
        // groups get any.
        AutoAssignPoints(EnginesList);
        AutoAssignPoints(HighRiskList);
        AutoAssignPoints(LowRiskList);

    }

    private void AutoAssignPoints(List<CustomButtonRepairs> ButtonList)
    {
        // Keeps the lowest condition seen, carried across passes; ties keep the earlier button
        // because only a strictly lower condition replaces it.
        CustomButtonRepairs MostDamagedButton = ButtonList[0];
        while (repairsLeft > 0)
        {
            foreach (CustomButtonRepairs Button in ButtonList)
            {
                if (Button.GetCurrentCondition() < MostDamagedButton.GetCurrentCondition())
                {
                    MostDamagedButton = Button;
                }
            }

            // Stops this group when its most damaged part is at 1, leaving the remaining pool for
            // the next group.
            if (MostDamagedButton.GetCurrentCondition() == 1)
            {
                break;
            }

            MostDamagedButton.AssignRepair();
        }
        
    }

    public int GetStartingConditionIndex(SystemToRepair systemToRepair, int MaxConditionIndex) {
        float ConditionNormalized = 0;

        switch (systemToRepair)
        {
            case SystemToRepair.ENGINE:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.ENGINE);
                break;
            case SystemToRepair.RADIATOR:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.RADIATOR);
                break;
            case SystemToRepair.GEARBOX:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.GEARBOX);
                break;
            case SystemToRepair.TURBO:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.TURBO);
                break;
            case SystemToRepair.SUSPENSION:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.SUSPENSION);
                break;
            case SystemToRepair.CLEANCAR:
                ConditionNormalized = GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(SystemToRepair.CLEANCAR);
                break;
            default:
                throw new Exception("unknown system to repair");
        }

        // Rounds to the nearest step: a condition of 0.8 on the four-step gearbox gives 3.2, so
        // the index is 3.
        return Mathf.RoundToInt(ConditionNormalized * MaxConditionIndex);
    }

    private void UpdateGraphics() {
        // Colours the first repairsLeft images blue and the rest white: with 5 left, images 0 to 4
        // are blue and images 5 and 6 are white.
        for (int i = 0; i < MAX_REPAIRS; i++) {
            if (i < repairsLeft) {
                TimeLeftDisplay[i].color = SpecialBlue;
            } else {
                TimeLeftDisplay[i].color = Color.white;
            }
        }
    }

    /// <summary>
    /// Shows the localized description for the given system; an enum value with no case throws.
    /// </summary>
    public void UpdateRepairDescriptionText(SystemToRepair systemToRepair)
    {
        switch (systemToRepair)
        {
            case SystemToRepair.ENGINE:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_engine;
                break;
            case SystemToRepair.RADIATOR:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_radiator;
                break;
            case SystemToRepair.GEARBOX:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_gearbox;
                break;
            case SystemToRepair.TURBO:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_turbo;
                break;
            case SystemToRepair.SUSPENSION:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_suspension;
                break;
            case SystemToRepair.CLEANCAR:
                RepairDescriptionText.text = I2.Loc.ScriptLocalization.repairs_cleancar;
                break;
            default:
                throw new Exception("unknown system to repair");
        }
    }

    public void ClearDescriptionText()
    {
        RepairDescriptionText.text = "";
    }
}
