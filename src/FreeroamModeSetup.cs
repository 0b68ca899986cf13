/*
 * Prepares the free-roam setup screen: Init sets the current game mode's rally to a single stage
 * and refreshes the area and weather buttons, and ResetRallyDataOnCancel restores default rally
 * data and sets the game mode to NULL.
 */
using UnityEngine;

public class FreeroamModeSetup : MonoBehaviour
{
    public CustomButtonFreeRoam AreaButton;
    public CustomButtonFreeRoam WeatherButton;

    public void Init()
    {
        print("INIT FreeroamModeSetup");

        GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);

        RefreshStagesAndWeather();
    }

    public void RefreshStagesAndWeather()
    {
        AreaButton.Refresh(false);
        WeatherButton.Refresh(false);
    }

    public void ResetRallyDataOnCancel()
    {
        print("Resetting RallyData for current game mode when exiting Time Chaser mode Config");
        GameModeManager.GetRallyDataCurrentGameMode().ResetRallyData();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.NULL);
    }
}
