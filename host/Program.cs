// The start: does the engine's part for the entry scene. It makes the scene's object with EntryPoint on it,
// runs frames (the log goes to standard output), quits as the engine does, and stops.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        SceneManager.sceneLoaded += (scene, mode) =>
            Debug.Log("Host: scene " + scene.buildIndex + " loaded, SceneLoader.NavigateToScene = " + SceneLoader.m_Instance.NavigateToScene);

        new GameObject("EntryPoint").AddComponent<EntryPoint>();
        Debug.Log("Host: Application.targetFrameRate = " + Application.targetFrameRate);
        Debug.Log("Host: " + BaselineLeaderboardTimes.LeaderboardTimeDict.Count + " baseline times loaded");
        Debug.Log("Host: SceneLoader fading = " + SceneLoader.Fading + ", NavigateToScene = " + SceneLoader.m_Instance.NavigateToScene);

        EngineHost.RunFrames(120);

        // The game's store is written when the session ends, so the next start loads it.
        SaveGame.Save();
        EngineHost.Quit();
        Debug.Log("Host: stopped after " + Time.frameCount + " frames");
    }
}
