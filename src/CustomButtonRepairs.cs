/*
 * Lets the player raise or lower one car system's condition on the service screen, one step at a
 * time. Init must run first, because it supplies the manager, the step range and the images that
 * the other methods use. Each step is offered to RepairsManagerUI with a size of
 * 1/maxConditionIndex, and the local index moves only when the manager accepts it, so the two stay
 * in agreement. Selecting the button shows its system's description, and leaving it clears that
 * text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One system on the service screen. Its condition runs in steps from 0 to maxConditionIndex;
/// right spends a repair slot for one step up, left gives back a step repaired on this visit. The
/// images under the child "Graphics" show the steps: white as found, highlighted when repaired
/// now, greyed when missing.
/// </summary>
public class CustomButtonRepairs : CustomButton, IControllerEventHandler
{
    private RepairsManagerUI repairsManager;
    private RepairsManagerUI.SystemToRepair systemToRepair;
    /// <summary>
    /// The condition found on arrival; RemoveRepair never goes below it, so only steps added on
    /// this visit can be given back.
    /// </summary>
    private int startingConditionIndex;
    private int currentConditionIndex;
    /// <summary>
    /// The top step, and also the divisor in GetCurrentCondition and RepairStep.
    /// </summary>
    private int maxConditionIndex;
    /// <summary>
    /// Image i stands for step i + 1, as UpdateGraphics colours it.
    /// </summary>
    private List<Image> conditionImages;

    public void Init(RepairsManagerUI manager, RepairsManagerUI.SystemToRepair system, int startingIndex, int maxIndex, bool hideButton)
    {
        repairsManager = manager;
        systemToRepair = system;
        maxConditionIndex = maxIndex;
        // Clamping turns an out-of-range start into a valid one, e.g. startingIndex 7 with
        // maxIndex 5 starts at 5. Both indices begin equal, so nothing counts as repaired yet.
        startingConditionIndex = currentConditionIndex = Mathf.Clamp(startingIndex, 0, maxIndex);

        Transform graphics = transform.Find("Graphics");
        // GetComponentsInChildren also returns the Graphics object's own Image, if it has one.
        // Without a Graphics child the list is empty and UpdateGraphics does nothing.
        conditionImages = graphics != null ? new List<Image>(graphics.GetComponentsInChildren<Image>()) : new List<Image>();

        // A hidden button still gets its state and colours set.
        gameObject.SetActive(!hideButton);
        UpdateGraphics();
    }

    // Normalized condition: 1 is fully repaired.
    public float GetCurrentCondition()
    {
        // For example, index 3 of 4 gives 0.75.
        return (float)currentConditionIndex / maxConditionIndex;
    }

    private float RepairStep()
    {
        // With maxConditionIndex 4, each slot is reported to the manager as 0.25.
        return 1f / maxConditionIndex;
    }

    public bool AssignRepair()
    {
        // The manager is asked only while there is room to rise. If it returns false, nothing
        // changes.
        if (currentConditionIndex < maxConditionIndex && repairsManager.AssignRepair(systemToRepair, RepairStep()))
        {
            currentConditionIndex++;
            UpdateGraphics();
            return true;
        }
        return false;
    }

    public bool RemoveRepair()
    {
        // Steps at or below the starting index can't be removed.
        if (currentConditionIndex > startingConditionIndex && repairsManager.RemoveRepair(systemToRepair, RepairStep()))
        {
            currentConditionIndex--;
            UpdateGraphics();
            return true;
        }
        return false;
    }

    public void RemoveAllNewRepairs()
    {
        // Each pass gives back one step, and the loop stops at the starting index or when the
        // manager refuses.
        while (RemoveRepair())
        {
        }
    }

    private void UpdateGraphics()
    {
        // With start 2 and current 4, images 0 and 1 are white, 2 and 3 are highlighted, and the
        // rest are greyed.
        for (int i = 0; i < conditionImages.Count; i++)
        {
            if (i < startingConditionIndex)
            {
                conditionImages[i].color = Color.white;
            }
            else if (i < currentConditionIndex)
            {
                conditionImages[i].color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Selected_Color);
            }
            else
            {
                conditionImages[i].color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
            }
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);
        // The manager is null before Init, so selecting then only runs the base behaviour.
        if (repairsManager != null)
        {
            repairsManager.UpdateRepairDescriptionText(systemToRepair);
        }
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        base.OnDeselect(eventData);
        if (repairsManager != null)
        {
            repairsManager.ClearDescriptionText();
        }
    }

    /// <summary>
    /// Left and right map to one step down or up, and the result is dropped.
    /// </summary>
    void IControllerEventHandler.LeftSelectedEvent()
    {
        RemoveRepair();
    }

    void IControllerEventHandler.RightSelectedEvent()
    {
        AssignRepair();
    }

    void IControllerEventHandler.ShuffleButtonEvent()
    {
    }
}
