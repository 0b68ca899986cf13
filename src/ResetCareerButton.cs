/*
 * Resets saved career progress: a fresh CareerData is reinitialised, written to the career file,
 * and then the panel manager goes back.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ResetCareerButton : CustomButton
{
    protected override void Start()
    {
        // Outside play mode the button stays visible.
        if (!Application.isPlaying)
        {
            return;
        }
        ButtonUtilities.HideButtonAndUpdateNavigation(this);
        enabled = false;
    }

    public void ResetCareerSave()
    {
        print("resetting career data");
        CareerData data = new CareerData();
        data.ReInit();
        SaveManager.SaveCareerData(data, SaveManager.careerFilePath);

        GameEntryPoint.PanelManager.GoBack();
    }
}
