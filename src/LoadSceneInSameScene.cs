/// <summary>
/// Loads a scene by build index asynchronously through a coroutine, yielding each frame until the
/// load reports done, then logs completion.
/// </summary>
public class LoadSceneInSameScene : UnityEngine.MonoBehaviour
{
    public void LoadScene(int sceneindex)
    {
        StartCoroutine(LoadYourAsyncScene(sceneindex));
    }

    private System.Collections.IEnumerator LoadYourAsyncScene(int sceneindex)
    {
        UnityEngine.AsyncOperation asyncLoad = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneindex);
        while (!asyncLoad.isDone)
        {
            yield return null;
        }

        print("done loading next scene");
    }
}
