/*
 * Checks start-up: adding the EntryPoint component alone loads the save game, applies the saved
 * frame-rate cap, loads baseline leaderboard times and starts a fade toward scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void EntryPointLoadsSaveCapAndTimesThenLoadsTheLoadingSceneWithSplashParked()
    {
        // A saved cap of 2 is expected to become a target frame rate of 60.
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_FRAMERATE_CAP, 2);

        new GameObject("EntryPoint").AddComponent<EntryPoint>();

        Assert.True(Platform.Get().IsSaveGameLoaded());
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(300f, BaselineLeaderboardTimes.GetTime("Finland_Stage_6_Reverse_Wet_GroupB"));
        Assert.True(SceneLoader.Fading);
        Assert.Equal(2, SceneLoader.Instance.NavigateToScene);

        // After 60 frames, the active scene is build index 1 while the navigation target stays 2.
        EngineHost.RunFrames(60);

        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(2, SceneLoader.Instance.NavigateToScene);
    }
}
