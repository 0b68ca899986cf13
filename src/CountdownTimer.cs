/*
 * Runs the pre-start countdown. StartOverview resets the display, waits a frame and sleeps all
 * rigid bodies through the event manager. It then fades the HUD in, beeps once per second from the
 * start value down to 1, shows the localized go text, calls GiveControlToPlayer and fades out.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CountdownTimer : MonoBehaviour
{

    public Text timerDisplay;
    public CanvasGroup canvasGroup;
    private int currentCountdownTime;

    private int COUNTDOWN_TIME_FROM = 3; //set to time countdown should start at
    private bool IsCountdownRunning = false;
    private Vector3 InitialPosition;//to record initial position of timetrial HUD
    private Vector3 FinalPosition;


    //Init
    private void Init()
    {
        // In the editor the countdown starts at 1, so only one numbered beep plays before go.
        if (Application.isEditor)
        {
            COUNTDOWN_TIME_FROM = 1;
        }
        timerDisplay.text = "";
        currentCountdownTime = COUNTDOWN_TIME_FROM;
        IsCountdownRunning = false;
    }


    public void StartOverview()
    {
        StartCoroutine(Overview());
    }

    public IEnumerator Overview()
    {
        Init();

        if (!IsCountdownRunning)
        {
            IsCountdownRunning = true;
            yield return null; // Wait for a frame so that the Rigidbody.velocity and Rigidbody.angularVelocity are both guaranteed to return zero.
            GameEntryPoint.EventManager.rigidybodyResetManager.OnlySleepAllBodies();
            yield return StartCoroutine(Countdown());

        }

        IsCountdownRunning = false;
        timerDisplay.text = "";

    }


    private IEnumerator Countdown()
    {
        LeanTween.alphaCanvas(canvasGroup, 1, 0.3f).setEase(LeanTweenType.easeInSine);


        // With a start of 3 this shows 3, 2, 1 one second apart, then leaves the loop when
        // currentCountdownTime reaches 0.
        while (currentCountdownTime > 0)
        {
            timerDisplay.text = "" + currentCountdownTime;

            AudioController.Play(AudioItemIDConstants.Countdown_Beep);

            yield return new WaitForSeconds(1.0f);

            currentCountdownTime--;
            yield return null;
        }

        AudioController.Play(AudioItemIDConstants.Countdown_Beep);
        timerDisplay.text = I2.Loc.ScriptLocalization.go + "!";


        GameEntryPoint.EventManager.GiveControlToPlayer(false);

        // Go stays visible for one second before the fade, and Overview clears the text after this
        // coroutine ends.
        yield return new WaitForSeconds(1.0f);


        LeanTween.alphaCanvas(canvasGroup, 0, 0.3f).setEase(LeanTweenType.easeInSine);


    }




}
