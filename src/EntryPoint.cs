using Rewired;
using UnityEngine;

public class EntryPoint : MonoBehaviour
{
    private void Awake()
    {
        SaveManager.CheckSaveVersion();
        SettingsManager.SetFramerateCap();
        BaselineLeaderboardTimes.LoadTimes();
        
        // Runs after save, framerate and leaderboard setup.
        SceneLoader.LoadLevel(Scenes.SPLASH_SCREEN);
    }
}
