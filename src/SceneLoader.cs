public class SceneLoader : UnityEngine.MonoBehaviour
{
    #region Static Data

    ////the scene loader singleton
    public static SceneLoader m_Instance;
    //the current index of the level we are loading
    private int m_LevelIndex;
    //we need to know when we are fading so as not to initiate a new fade when we are already fading
    private bool m_Fading;

    //queryable Instance property: either returns an already instantiated singleton or creates a new one
    public static SceneLoader Instance
    {
        // AddComponent runs Awake immediately, and Awake assigns m_Instance, so the assignment
        // here stores the same object.
        get
        {
            if (m_Instance == null)
                m_Instance = new UnityEngine.GameObject("SceneLoader").AddComponent<SceneLoader>();

            return m_Instance;
        }
    }

    /// <summary>
    /// Reading Fading creates the loader if none exists yet.
    /// </summary>
    public static bool Fading
    {
        get { return Instance.m_Fading; }
    }

    #endregion Static Data

    #region Instance Data

    //light transition time constants
    private const float FADE_IN_TIME = 1.5f;
    private const float FADE_OUT_TIME = 1.5f;
    //a heavier transition time constants
    private const float FADE_IN_TIME_LOADLEVEL = 1.0f;
    /// <summary>
    /// Used by LoadLevel: 0.5 s to black, then 1.0 s back to the scene.
    /// </summary>
    private const float FADE_OUT_TIME_LOADLEVEL = 0.5f;

    //we implement our fading in and out by laying a fullscreen panel of color over the whole screen
    //and crossfading it to give the appearance of transitioning by color transparency
    private UnityEngine.UI.Image backgroundColor;

    /// <summary>
    /// -1 means no pending target. LoadingScreen reads this, or NavigateToSceneName when that is
    /// non-empty, and then resets both.
    /// </summary>
    [UnityEngine.HideInInspector]
    public int NavigateToScene;
    [UnityEngine.HideInInspector]
    public string NavigateToSceneName;

    /// <summary>
    /// Static so it can be read without an instance; true while the overlay goes to black, and in
    /// FadeAndHold also through the hold.
    /// </summary>
    private static bool isLoadingAScene;

    #endregion Instance Data

    #region Creators

    private void Awake()
    {
        m_Instance = this;
        m_Instance.gameObject.AddComponent<UnityEngine.Canvas>();
        m_Instance.gameObject.GetComponent<UnityEngine.Canvas>().renderMode = UnityEngine.RenderMode.ScreenSpaceOverlay;
        // Screen-space overlay drawn above overlay canvases with a lower sorting order.
        m_Instance.gameObject.GetComponent<UnityEngine.Canvas>().sortingOrder = 1;

        UnityEngine.GameObject tempBackgroundImage = new UnityEngine.GameObject("Black_Background");
        tempBackgroundImage.transform.parent = m_Instance.transform;
        tempBackgroundImage.AddComponent<UnityEngine.RectTransform>();
        // Integer division centres the panel, e.g. 1920x1080 gives (960, 540).
        tempBackgroundImage.transform.position = new UnityEngine.Vector3((UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 2), -5);
        backgroundColor = tempBackgroundImage.AddComponent<UnityEngine.UI.Image>();
        backgroundColor.rectTransform.sizeDelta = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);

        //we start with the panel completely transparent so the most important thing is the main scene
        backgroundColor.color = UnityEngine.Color.clear;

        // -1 marks no pending target until LoadLevel sets one.
        NavigateToScene = -1;

        // Keeps the overlay and the running fade coroutine alive across LoadScene, so the fade
        // back out happens in the new scene.
        UnityEngine.Object.DontDestroyOnLoad(this);
    }

    #endregion Creators

    #region Public Methods

    public static bool IsLoadingAScene()
    {
        return isLoadingAScene;
    }

    #region Fade

    //the fade button implementation
    public static void FadeAndHoldForFun(float aFadeOutTime, float aFadeInTime, float holdTime)
    {
        //we return early if we are already fading
        if (Fading)
        {
            return;
        }

        // 999 tells the fade coroutines to skip the scene load and reset the index to -1, giving a
        // pure fade and hold.
        Instance.m_LevelIndex = 999;

        //set flag that we are fading
        Instance.StartFadeAndHold(aFadeOutTime, aFadeInTime, holdTime);
    }

    #endregion Fade

    #region LoadLevel

    //a thin static wrapper for loading a level, ensure we return early if already fading
    public static void LoadLevel(int aLevelIndex)
    {
        if (Fading)
        {
            return;
        }

        AudioController.StopCategory(AudioItemIDConstants.Category_Ambience, 1f);
        AudioController.StopCategory(AudioItemIDConstants.Category_Car_Impact_SFX, 1f);
        AudioController.StopCategory(AudioItemIDConstants.Category_Car_SFX, 1f);
        AudioController.StopCategory(AudioItemIDConstants.Category_UI, 1f);

        // The fade always loads build index 1; the requested index is parked in NavigateToScene
        // for LoadingScreen to load next.
        Instance.m_LevelIndex = 1;
        Instance.NavigateToScene = aLevelIndex;

        //we start the fadein/load/fadeout process from out singleton
        Instance.StartFade(FADE_OUT_TIME_LOADLEVEL, FADE_IN_TIME_LOADLEVEL);
    }

    #endregion LoadLevel

    #endregion Public Methods

    #region StartFade

    //this function kick off the fade and pass in aFadeOutTime = the time in seconds we are allowing, on diverging from the scene to 
    //fade to overlay color, we also pass in the aFadeInTime = time in seconds we are allocating to fade back to the scene on completion of async load
    private void StartFade(float aFadeOutTime, float aFadeInTime)
    {
        //we set the flag on the outset so subsequent calls to this function will be effectively gagged
        m_Fading = true;

        //we need to reset our rect in case of a change of Screen size via student graphic settings
        backgroundColor.rectTransform.sizeDelta = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);

        //we need to reset our position in case of a change of Screen size via student graphic settings
        backgroundColor.transform.position = new UnityEngine.Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, -5);

        StartCoroutine(Fade(aFadeOutTime, aFadeInTime, UnityEngine.Color.black));
    }

    //this function kick off the fade and pass in aFadeOutTime = the time in seconds we are allowing, on diverging from the scene to 
    //fade to overlay color, we also pass in the aFadeInTime = time in seconds we are allocating to fade back to the scene on completion of async load
    private void StartFadeAndHold(float aFadeOutTime, float aFadeInTime, float holdTime)
    {
        //we set the flag on the outset so subsequent calls to this function will be effectively gagged
        m_Fading = true;

        //we need to reset our rect in case of a change of Screen size via student graphic settings
        backgroundColor.rectTransform.sizeDelta = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);

        //we need to reset our position in case of a change of Screen size via student graphic settings
        backgroundColor.transform.position = new UnityEngine.Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, -5);

        StartCoroutine(FadeAndHold(aFadeOutTime, aFadeInTime, holdTime, UnityEngine.Color.black));
    }

    #endregion StartFade

    #region FadeAndLoadLevel Co-Routine

    //we do our fading out and in with a co-routine as it is the most elegant way to manage linear operations of an asynchronous nature
    //explained best by Unity3d on Unity LifeCycle page where it is stipulated that co-routines are merely a way of constructing a synchronous sequence of events based
    //on a time frame rather than a serial implementation. The fact the Unity call is fundamentally asynchronous when communicating with the Unity "engine" with more than likley 
    //response back in a later frame
    private System.Collections.IEnumerator Fade(float aFadeOutTime, float aFadeInTime, UnityEngine.Color aColor)
    {
        //we fade the loading image in(usually black) and hold for given time
        isLoadingAScene = true;
        // The scene is only loaded once the overlay is fully opaque. aFadeOutTime drives the
        // overlay becoming opaque, and aFadeInTime drives it clearing.
        yield return StartCoroutine(FadeIn(aFadeOutTime, aColor));

        //set it to a specific scene
        if (m_LevelIndex != 999)
        {
            // LoadScene takes effect on the next frame, so the flag below is already false when
            // the new scene's objects start.
            UnityEngine.SceneManagement.SceneManager.LoadScene(m_LevelIndex);
        }
        else
        {
            m_LevelIndex = -1;
        }

        // Cleared before fading back, so IsLoadingAScene is false while the new scene is being
        // revealed.
        isLoadingAScene = false;

        //we fade the overlay image out again to reveal the new scene
        yield return StartCoroutine(FadeOut(aFadeInTime, aColor));

        //we are done fading
        m_Fading = false;
    }

    //we just need another Coroutine to do the fadein, fadeout and let timer handle it
    private System.Collections.IEnumerator FadeAndHold(float aFadeOutTime, float aFadeInTime, float holdTime, UnityEngine.Color aColor)
    {
        //we fade the loading image in(usually black) and hold for given time
        isLoadingAScene = true;
        yield return StartCoroutine(FadeIn(aFadeOutTime, aColor));

        if (m_LevelIndex != 999)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(m_LevelIndex);
        }
        else
        {
            m_LevelIndex = -1;
        }

        // The hold counts in real time after the load call, so it ignores timeScale.
        yield return new UnityEngine.WaitForSecondsRealtime(holdTime);

        isLoadingAScene = false;

        //we fade the overlay image out again to reveal the new scene
        yield return StartCoroutine(FadeOut(aFadeInTime, aColor));

        //we are done fading
        m_Fading = false;
    }

    //simple linear colour fading
    private System.Collections.IEnumerator FadeIn(float aFadeInTime, UnityEngine.Color aColor)
    {
        float t = 0.0f;
        while (t < 1.0f)
        {
            // Each step waits for a rendered frame, so the first alpha change comes one frame
            // after the start.
            yield return new UnityEngine.WaitForEndOfFrame();

            // Unscaled time keeps the fade running at timeScale 0. Example: 0.5 s at 60 fps adds
            // about 0.033 per frame, about 30 frames. A zero duration divides to infinity and
            // clamps to 1, finishing in one frame.
            t = UnityEngine.Mathf.Clamp01(t + UnityEngine.Time.unscaledDeltaTime / aFadeInTime);

            SetBackgroundColor(aColor, t);
        }
    }

    //simple linear colour fading
    private System.Collections.IEnumerator FadeOut(float aFadeOutTime, UnityEngine.Color aColor)
    {
        // Restores normal time as the reveal starts, so a scene left paused resumes.
        UnityEngine.Time.timeScale = 1.0f;

        float t = 1.0f;

        while (t > 0.0f)
        {
            yield return new UnityEngine.WaitForEndOfFrame();

            // Mirrors FadeIn: alpha drops from 1 to 0 over aFadeOutTime seconds of real time.
            t = UnityEngine.Mathf.Clamp01(t - UnityEngine.Time.unscaledDeltaTime / aFadeOutTime);

            SetBackgroundColor(aColor, t);
        }
    }

    //just encapsulating nasty messy UI fading and making it readable by calling a function
    private void SetBackgroundColor(UnityEngine.Color aColor, float aAlpha)
    {
        // Keeps aColor's RGB and replaces only its alpha.
        backgroundColor.color = new UnityEngine.Color(aColor.r, aColor.g, aColor.b, aAlpha);
    }
    #endregion FadeAndLoadLevel
}
