using Rewired;
using UnityEngine;

public class EntryPoint : MonoBehaviour
{
    private void Awake()
    {
        SaveManager.CheckSaveVersion();
        SettingsManager.SetFramerateCap();
        BaselineLeaderboardTimes.LoadTimes();
        
        // Runs after save, framerate and leaderboard setup; 2 is SPLASH_SCREEN in
        // DemoScenesToBuild.
        SceneLoader.LoadLevel(2);
    }
}
