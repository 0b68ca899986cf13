/*
 * Plays two scripted cutscenes, the opening introduction and the game-complete ending, which
 * follow one shape. Each hides the stage HUD and fades in a letterbox, raises the Buddha object
 * from 30 units below its placed position with smoke and flowers, steps through localized text
 * lines on player input, lowers it again, then hands control to the current event manager through
 * StartEvent and GiveControlToPlayer. Each writes a saved flag at the end, so the scene manager
 * knows what to play next time. After the introduction, Update counts time and slides a main-menu
 * notification in once, 300 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Rewired;

public class GameIntroduction : MonoBehaviour
{
    private List<string> IntroductionTextList;
    private List<string> GameCompleteTextList;
    /// <summary>
    /// Index into whichever text list is playing; each Start method resets it to 0 and the
    /// GoThrough coroutines advance it.
    /// </summary>
    private int textIndex;

    private Text cutsceneText;

    private CanvasGroup LetterboxCanvasGroup;

    public GameObject Buddha;
    public ParticleSystem Smoke;
    public ParticleSystem Flowers;

    public GameObject Controls_Controller;
    public GameObject Controls_Keyboard;

    /// <summary>
    /// The target is the Buddha's placed scene position; the initial position is 30 units lower,
    /// where each cutscene starts and ends it.
    /// </summary>
    private Vector3 BuddhaTargetPosition;
    private Vector3 BuddhaInitialPosition;

    private RectTransform NotificationRectTransform;
    private Vector3 NotificationInitialPosition;
    /// <summary>
    /// Off-screen point 40% of the screen width to the left of the notification's starting
    /// position, recorded once in AssignProperties.
    /// </summary>
    private Vector3 NotificationOutPosition;
    private CanvasGroup NotificationCanvasGroup;

    /// <summary>
    /// Set at the end of the introduction; Update then adds frame time until it passes
    /// TIME_TILL_SHOW_MM_NOTIFICATION and clears the flag, so the notification shows once.
    /// </summary>
    private bool ShowMainMenuNotification = false;
    private float timeToShowMainMenuNotification;
    /// <summary>
    /// Seconds of scaled game time, five minutes after the introduction ends.
    /// </summary>
    private const float TIME_TILL_SHOW_MM_NOTIFICATION = 300f;

    /// <summary>
    /// Used both as the pause before the Buddha rises and as the minimum number of seconds between
    /// accepted skip presses.
    /// </summary>
    private const float TIME_BETWEEN_TEXT = 0.2f;

    private void Start()
    {
        // AssignProperties must run first, because NotificationCanvasGroup stays null until it
        // does.
        AssignProperties();
        NotificationCanvasGroup.alpha = 0;
        HideEverything();
    }

    private void AssignProperties()
    {
        // The lookup runs once; later calls find the cached transform and skip it. Positions are
        // read in world space at this moment, so later layout changes are not picked up.
        if (!NotificationRectTransform)
        {
            NotificationRectTransform = GameObject.Find("HUD/Notifications/Background").GetComponent<RectTransform>();
            NotificationInitialPosition = NotificationRectTransform.position;
            NotificationOutPosition = new Vector3(NotificationRectTransform.position.x - Screen.width * 0.4f, NotificationRectTransform.position.y, NotificationRectTransform.position.z);
            NotificationCanvasGroup = GameObject.Find("HUD/Notifications").GetComponent<CanvasGroup>();
        }
    }

    void Update()
    {
        if (ShowMainMenuNotification)
        {
            // Scaled deltaTime stops while timeScale is 0, so paused time does not count toward
            // the delay.
            timeToShowMainMenuNotification += Time.deltaTime;
            if (timeToShowMainMenuNotification > TIME_TILL_SHOW_MM_NOTIFICATION)
            {
                StopCoroutine(ShowMainMenuNotificationCoro());
                StartCoroutine(ShowMainMenuNotificationCoro());
                ShowMainMenuNotification = false;
            }
        }
    }

    /// <summary>
    /// Slides the notification in over 5 s and waits 10 s counted from the start, so it rests in
    /// place for about 5 s, then slides it out over 5 s.
    /// </summary>
    private IEnumerator ShowMainMenuNotificationCoro()
    {
        NotificationCanvasGroup.alpha = 1;
        NotificationRectTransform.position = NotificationOutPosition;
        // Cancelling any running tween on the transform stops an older slide from competing with
        // this one.
        LeanTween.cancel(NotificationRectTransform);
        LeanTween.move(NotificationRectTransform, NotificationInitialPosition, 5);

        yield return new WaitForSeconds(10f);

        LeanTween.move(NotificationRectTransform, NotificationOutPosition, 5);

        yield return null;
    }

    public void HideEverything()
    {
        print("HIDE EVERYTHING");
        Controls_Controller.SetActive(false);
        Controls_Keyboard.SetActive(false);

        Smoke.Stop();
        Flowers.Stop();
    }

    public void StartIntroduction()
    {
        print("StartIntroduction");

        // Resetting the index makes either cutscene begin at its first line.
        textIndex = 0;

        // UI objects are looked up by hierarchy path each time a cutscene starts; if a path is
        // renamed, Find returns null and GetComponent throws.
        cutsceneText = GameObject.Find("UI/Panels/IntroductionCutscene/Text").GetComponent<Text>();
        LetterboxCanvasGroup = GameObject.Find("UI/Panels/Letterbox").GetComponent<CanvasGroup>();
        InitIntroText();

        cutsceneText.text = string.Empty;

        // The Buddha's current position is taken as where it should end up, so it must sit at its
        // final place before this call; it is then dropped 30 units so Move can raise it.
        BuddhaTargetPosition = Buddha.transform.position;
        BuddhaInitialPosition = new Vector3(BuddhaTargetPosition.x, BuddhaTargetPosition.y - 30f, BuddhaTargetPosition.z);
        Buddha.transform.position = BuddhaInitialPosition;

        Controls_Controller.SetActive(false);
        Controls_Keyboard.SetActive(false);

        StartCoroutine(DoingIntroduction());
    }

    //---------------------------------------------------------------------game complete
    public void StartGameCompleteCutscene()
    {
        textIndex = 0;

        cutsceneText = GameObject.Find("UI/Panels/IntroductionCutscene/Text").GetComponent<Text>();
        LetterboxCanvasGroup = GameObject.Find("UI/Panels/Letterbox").GetComponent<CanvasGroup>();
        InitCompleteText();

        cutsceneText.text = string.Empty;

        BuddhaTargetPosition = Buddha.transform.position;
        BuddhaInitialPosition = new Vector3(BuddhaTargetPosition.x, BuddhaTargetPosition.y - 30f, BuddhaTargetPosition.z);
        Buddha.transform.position = BuddhaInitialPosition;

        Controls_Controller.SetActive(false);
        Controls_Keyboard.SetActive(false);

        StartCoroutine(DoingGameOverCutscene());
    }
    //---------------------------------------------------------------------game complete

    IEnumerator DoingIntroduction()
    {
        // Timing before the first line: a 0.2 s pause, a 4 s rise and a 2.1 s hold. The 2 s
        // letterbox fade runs alongside and is not awaited.
        GameEntryPoint.EventManager.hudManager.HideStageHudImmediate();

        LeanTween.alphaCanvas(LetterboxCanvasGroup, 1f, 2f);

        cutsceneText.enabled = true;

        yield return new WaitForSeconds(TIME_BETWEEN_TEXT);

        AudioController.Play(AudioItemIDConstants.SFX_Intro_Stone_Grind);
        Smoke.Play();
        Flowers.Play();
        yield return StartCoroutine(Move(Buddha.transform, BuddhaTargetPosition, 4f));

        yield return new WaitForSeconds(2.1f);

        Smoke.Stop();

        GameEntryPoint.EventManager.hudManager.HideStageHudImmediate();

        // The first line is shown here because GoThroughIntroText only sets text after it
        // increments the index.
        cutsceneText.text = IntroductionTextList[textIndex].ToLower();

        yield return StartCoroutine(GoThroughIntroText());

        Smoke.Play();
        AudioController.Play(AudioItemIDConstants.SFX_Buddha_Exit);

        yield return StartCoroutine(Move(Buddha.transform, BuddhaInitialPosition, 2.5f));
        yield return new WaitForSeconds(2.5f);
        Buddha.SetActive(false);
        Smoke.Stop();
        Flowers.Stop();

        // The wait matches the 2 s letterbox fade-out, so the controls hint scales in only after
        // the letterbox is gone.
        LeanTween.alphaCanvas(LetterboxCanvasGroup, 0f, 2f);
        yield return new WaitForSeconds(2f);

        ShowControls();
        yield return new WaitForSeconds(1f);

        GameEntryPoint.EventManager.hudManager.ShowStageHud();

        cutsceneText.enabled = false;

        // The flag is set before StartEvent, so a StartEvent that checks it, as the free-roam
        // manager's does, takes the path that skips the intro.
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        SaveGame.Save();

        // StartEvent sets up the waiting state and GiveControlToPlayer then moves it to underway,
        // so the two must run in this order.
        GameEntryPoint.EventManager.StartEvent(false);
        GameEntryPoint.EventManager.GiveControlToPlayer(false);

        GameEntryPoint.EventManager.hudManager.ShowStageHud();

        ShowMainMenuNotification = true;
    }

    void ShowControls()
    {
        // The last device player 0 used picks which controls hint appears; with no active
        // controller, neither is shown.
        Controller lastController = ReInput.players.GetPlayer(0).controllers.GetLastActiveController();

        Vector3 startingScale = new Vector3(0, 0, 0);
        Vector3 endScale = new Vector3(1, 1, 1);

        if (lastController != null)
        {
            switch (lastController.type)
            {
                case global::Rewired.ControllerType.Mouse:
                case global::Rewired.ControllerType.Keyboard:
                    Controls_Keyboard.SetActive(true);
                    Controls_Keyboard.transform.localScale = startingScale;
                    LeanTween.scale(Controls_Keyboard, endScale, 2);
                    break;
                case global::Rewired.ControllerType.Joystick:
                    Controls_Controller.SetActive(true);
                    Controls_Controller.transform.localScale = startingScale;
                    LeanTween.scale(Controls_Controller, endScale, 2);
                    break;
                default:
                    // Any other controller type throws here, and the exception ends the
                    // DoingIntroduction coroutine before the save and the control hand-off.
                    throw new System.Exception("unknown controller");
            }
        }
    }

    IEnumerator DoingGameOverCutscene()
    {
        GameEntryPoint.EventManager.hudManager.HideStageHudImmediate();

        LeanTween.alphaCanvas(LetterboxCanvasGroup, 1f, 2f);

        cutsceneText.enabled = true;

        yield return new WaitForSeconds(TIME_BETWEEN_TEXT);

        AudioController.Play(AudioItemIDConstants.SFX_Intro_Stone_Grind);
        Smoke.Play();
        Flowers.Play();
        yield return StartCoroutine(Move(Buddha.transform, BuddhaTargetPosition, 4f));

        // The ending holds for 5.1 s after the rise instead of 2.1 s, and its lines are shown in
        // their original case.
        yield return new WaitForSeconds(5.1f);
        Smoke.Stop();

        cutsceneText.text = GameCompleteTextList[textIndex];

        yield return StartCoroutine(GoThroughCompleteText());

        Smoke.Play();
        AudioController.Play(AudioItemIDConstants.SFX_Buddha_Exit);
        yield return StartCoroutine(Move(Buddha.transform, BuddhaInitialPosition, 2.5f));
        yield return new WaitForSeconds(2.1f);
        Buddha.SetActive(false);
        Smoke.Stop();
        Flowers.Stop();

        // Unlike the introduction, the HUD comes back without waiting for the letterbox fade, and
        // no controls hint or notification follows.
        LeanTween.alphaCanvas(LetterboxCanvasGroup, 0f, 2f);

        GameEntryPoint.EventManager.hudManager.ShowStageHud();

        cutsceneText.enabled = false;

        // Clearing the flag makes the scene manager's StartEvent take the plain path instead of
        // replaying this cutscene.
        SaveGame.SetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0);
        SaveGame.Save();

        GameEntryPoint.EventManager.StartEvent(false);
        GameEntryPoint.EventManager.GiveControlToPlayer(false);

        GameEntryPoint.EventManager.hudManager.ShowStageHud();
    }

    /// <summary>
    /// Called by FreeroamSceneManager when the intro has already been seen, so the Buddha object is
    /// not left standing in the scene.
    /// </summary>
    public void Hide()
    {
        Buddha.SetActive(false);
    }

    /// <summary>
    /// List order is display order. The 15 entries come from I2 Localization when the cutscene
    /// starts, so they follow the language active at that moment.
    /// </summary>
    private void InitIntroText()
    {
        IntroductionTextList = new List<string>();

        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro1);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro2);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro3);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro4);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro5);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro6);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro7);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro8);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro9);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro10);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro11);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro12);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro13);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro14);
        IntroductionTextList.Add(I2.Loc.ScriptLocalization.intro15);
    }

    private void InitCompleteText()
    {
        GameCompleteTextList = new List<string>();

        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion1);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion2);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion3);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion4);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion5);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion6);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion7);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion8);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion9);
        GameCompleteTextList.Add(I2.Loc.ScriptLocalization.conclusion10);
    }

    /// <summary>
    /// Checks every frame. A key or button press advances only if more than TIME_BETWEEN_TEXT
    /// unscaled seconds have passed since the last accepted press. For example, presses at 0.1 s
    /// and 0.35 s: the first is ignored because 0.1 ≤ 0.2 and the timer keeps running, and the
    /// second is accepted. Reaching Count (15) clears the text and ends the loop, which resumes the
    /// caller.
    /// </summary>
    private IEnumerator GoThroughIntroText()
    {
        float skipDelay = 0;

        while (true)
        {
            skipDelay += Time.unscaledDeltaTime;

            if (Input.anyKeyDown || ReInput.players.GetPlayer(0).GetAnyButtonDown())
            {
                if (skipDelay > TIME_BETWEEN_TEXT)
                {
                    skipDelay = 0;
                    textIndex++;

                    if (textIndex == IntroductionTextList.Count)
                    {
                        print("finished");
                        cutsceneText.text = string.Empty;

                        break;
                    }

                    cutsceneText.text = IntroductionTextList[textIndex].ToLower();
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Same stepping rule as GoThroughIntroText, applied to the 10 completion lines.
    /// </summary>
    private IEnumerator GoThroughCompleteText()
    {
        float skipDelay = 0;

        while (true)
        {
            skipDelay += Time.unscaledDeltaTime;

            if (Input.anyKeyDown || ReInput.players.GetPlayer(0).GetAnyButtonDown())
            {
                if (skipDelay > TIME_BETWEEN_TEXT)
                {
                    skipDelay = 0;
                    textIndex++;

                    if (textIndex == GameCompleteTextList.Count)
                    {
                        print("finished");
                        cutsceneText.text = string.Empty;

                        break;
                    }

                    cutsceneText.text = GameCompleteTextList[textIndex];
                }
            }

            yield return null;
        }
    }

    public void SkipIntroduction()
    {

    }


    /// <summary>
    /// Eases the transform from where it is now to the target over a fixed 0.8 s; SmoothStep clamps
    /// t, so the frame where t passes 1 lands exactly on the target.
    /// </summary>
    public IEnumerator Move(Transform objectTransform, Vector3 target)
    {
        float time = 0.8f;

        float t = 0.0f;
        Vector3 startpos = objectTransform.position;
        while (t <= 1.0f)
        {
            t += Time.deltaTime / time;
            objectTransform.position = Vector3.Lerp(startpos, target, Mathf.SmoothStep(0f, 1f, t));
            yield return 0;
        }
    }

    /// <summary>
    /// Same easing over a duration the caller passes, in scaled seconds. With time 4 at 60 fps, t
    /// gains about 0.0042 per frame, about 240 frames in all. A time of 0 makes t infinite on the
    /// first frame, which clamps to 1 and jumps straight to the target.
    /// </summary>
    public IEnumerator Move(Transform objectTransform, Vector3 target, float time)
    {
        float t = 0.0f;
        Vector3 startpos = objectTransform.position;
        while (t <= 1.0f)
        {
            t += Time.deltaTime / time;
            objectTransform.position = Vector3.Lerp(startpos, target, Mathf.SmoothStep(0f, 1f, t));
            yield return 0;
        }
    }
}
