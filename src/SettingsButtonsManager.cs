using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsButtonsManager : MonoBehaviour
{
    public Selectable ProfileButton;
    public Selectable CreditsButton;

    /// <summary>
    /// call all settings button InitButton methods to retrieve setting value from save
    /// also do cleaner up to buttons
    /// </summary>
    public void InitButtons()
    {
        // Profile and Credits stay visible only in the scene with build index 3.
        if (SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            ButtonUtilities.HideButtonAndUpdateNavigation(ProfileButton);
            ButtonUtilities.HideButtonAndUpdateNavigation(CreditsButton);
        }

        // Searching from the parent covers every SettingsSelectable beside this manager, so each
        // one reloads its index from the save.
        foreach(SettingsSelectable settingsSelectable in transform.parent.GetComponentsInChildren<SettingsSelectable>())
        {
            settingsSelectable.UpdateIndexFromSave();
        }
	}
}
