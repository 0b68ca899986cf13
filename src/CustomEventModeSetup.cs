using UnityEngine;

public class CustomEventModeSetup : MonoBehaviour
{
    //attach to the cancel button or go back button
    public void ResetRallyDataOnCancel()
    {
        print("Resetting RallyData for current game mode when exiting Time Chaser mode Config");
        // The data is reset while the mode is still set, and only then is the mode cleared.
        GameModeManager.GetRallyDataCurrentGameMode().ResetRallyData();
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.NULL);
    }
}
