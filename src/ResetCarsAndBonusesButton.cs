/*
 * Resets unlocked cars and bonuses to their default values, saves them, has CarManager refresh its
 * unlocks, and then goes back one panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ResetCarsAndBonusesButton : CustomButton
{
    protected override void Start()
    {
        if (!Application.isPlaying)
        {
            return;
        }
        // In play mode this button starts hidden and its component disabled.
        ButtonUtilities.HideButtonAndUpdateNavigation(this);
        enabled = false;
    }

    public void ResetUnlockedCarsAndBonuses()
    {
        print("resetting unlocked cars and bonuses");

        SaveManager.SetDefaultValuesUnlocks();
        // save unlocked content
        SaveGame.Save();

        // notify CarManager about the changes
        CarManager.RefreshUnlocks();

        GameEntryPoint.PanelManager.GoBack();
    }
}
