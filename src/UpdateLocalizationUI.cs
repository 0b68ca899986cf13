using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Rebuilds text that scripts set from code, so it follows a change of language.
/// </summary>
public class UpdateLocalizationUI : MonoBehaviour
{
    public CustomButtonLeaderboardFilter CustomButtonLeaderboardFilter;
    public CustomSelectableLeaderboardFilter CustomSelectableLeaderboardFilter;
    public CustomButtonEvents_TimeChaser CustomButtonEvents_TimeChaser;
    public CustomButtonFreeRoam CustomButtonFreeRoam;
    public ControlsRemapperSelectable ControlsRemapperSelectable;

    public PreStageScreen  PreStageScreen;
    public PauseScreen PauseScreen;
    public PostStageScreen PostStageScreen;
    public ContinueSeasonScreen ContinueSeasonScreen;

    public void UpdateLocalizationForUI()
    {
        print("UpdateLocalizationForUI");

        // These two buttons are only refreshed in the scene with build index 3.
        if (SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU)
        {
            CustomButtonEvents_TimeChaser.Refresh(true);
            CustomButtonFreeRoam.Refresh(true);
        }

        // variables that have to be converted to lists in awake()
        // can be updated here if they are in scripts that often stick around
        // between levels
        CustomButtonLeaderboardFilter.InitHelperLists();
        CustomSelectableLeaderboardFilter.InitHelperLists();
        ControlsRemapperSelectable.RefreshOnLocalizationChange();

        // refresh pre-stage screen
        PreStageScreen.RefreshInfoLabel();

        // refresh pause screen
        PauseScreen.RefreshQuitPanelText();

        // refresh post-stage screen
        PostStageScreen.RefreshUIText();

        // refresh stop season screen
        ContinueSeasonScreen.Refresh();

        // update any settings selectables in scene
        SettingsSelectable[] options = transform.GetComponentsInChildren<SettingsSelectable>();
        foreach (SettingsSelectable option in options)
        {
            // The shared string lists are rebuilt before each option recreates its buttons; if
            // there are no options they are not rebuilt at all.
            SelectableStringLists.InitHelperLists();
            option.InitButtons(true);
        }
    }
}
