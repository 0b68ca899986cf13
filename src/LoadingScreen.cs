/// <summary>
/// After a one-second real-time pause, loads the scene that SceneLoader recorded, preferring its
/// name over its build index, then clears both so neither is reused. Before loading, it shows rally
/// information for most targets and hides it for build indices 0, 2 and 3.
/// </summary>
public class LoadingScreen : UnityEngine.MonoBehaviour
{
    private static bool isLoading = false;

    public DisplayStagesInLoadingScreen DisplayStagesInLoadingScreen;

    public UnityEngine.GameObject RallyInfo, GameLogo;

    private void Start()
    {
        print("---------------------Loading Screen----------------------");
        print("refresh rate " + UnityEngine.Screen.currentResolution.refreshRate);

        UnityEngine.Application.targetFrameRate = 15;
        
        DisplayInformation();
        StartCoroutine(Load());
    }

    private void DisplayInformation()
    {
        if (SceneLoader.Instance.NavigateToScene == 3 ||
            SceneLoader.Instance.NavigateToScene == 0 ||
            SceneLoader.Instance.NavigateToScene == 2)
        {
            print("---------------------Loading Entry Point or Splash Screen so disabling all images---------------------");
            RallyInfo.SetActive(false);
            GameLogo.SetActive(false);
            return;
        }

        print("---------------------Not Loading Main Menu so enabling Rally Info---------------------");
        RallyInfo.SetActive(true);
        DisplayStagesInLoadingScreen.Init();
        GameLogo.SetActive(false);
    }

    System.Collections.IEnumerator Load()
    {
        // Real-time wait, so it still elapses when Time.timeScale is 0.
        yield return new UnityEngine.WaitForSecondsRealtime(1f);
        LoadNextLevel();
        print("loading finished");
    }

    private void LoadNextLevel()
    {
        UnityEngine.Debug.Log("Allocated Memory In Use: " + (System.GC.GetTotalMemory(false) * 1e-06) + " Mb");
        UnityEngine.Debug.Log("Framerate: " + UnityEngine.Application.targetFrameRate);

        UnityEngine.Resources.UnloadUnusedAssets();

        // Stays true until ActivateScene is called, so IsLoading keeps reporting a load after this
        // method returns.
        isLoading = true;
        if (!string.IsNullOrEmpty(SceneLoader.m_Instance.NavigateToSceneName))
        {
            if (UnityEngine.Debug.isDebugBuild)
                UnityEngine.Debug.Log("Loading scene: " + SceneLoader.m_Instance.NavigateToSceneName);

            UnityEngine.SceneManagement.SceneManager.LoadScene(SceneLoader.m_Instance.NavigateToSceneName);
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(SceneLoader.m_Instance.NavigateToScene);
        }

        // Cleared only after the values have been passed to LoadScene, so a later loading screen
        // does not reload the same target.
        SceneLoader.m_Instance.NavigateToScene = -1;
        SceneLoader.m_Instance.NavigateToSceneName = null;
    }

    public void ActivateScene()
    {
        isLoading = false;
    }

    public static bool IsLoading()
    {
        // True while either SceneLoader's fade covers a load or this screen's own load has not yet
        // been acknowledged through ActivateScene.
        return SceneLoader.IsLoadingAScene() || isLoading;
    }
}
