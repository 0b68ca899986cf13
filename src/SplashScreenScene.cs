/*
 * Plays the intro video once with its first audio track set to the master volume, then loads the
 * main menu. Any key press skips straight to the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Video;

public class SplashScreenScene : MonoBehaviour
{
    public CanvasGroup selronexLogo;
    public CanvasGroup WelneTorLogo;
    public VideoPlayer videoPlayer;
    float fadeTime = 1.0f;
    float splashVisibleTime = 2.0f;
    float sfxPlayDelay;

    int currentTweenID;
    private void Awake()
    {
        SettingsManager.SetFramerateCap();

        this.videoPlayer.clip = Resources.Load(this.videoPath) as UnityEngine.Video.VideoClip;
        StartCoroutine(PlayVideo());
    }
    /// <summary>
    /// Field initializers run before Awake, so the path is set even though it is declared below
    /// Awake.
    /// </summary>
    private string videoPath = "Video/artofrally";

    void Update()
    {
        if (Input.anyKeyDown)
        {
            // Stopping the coroutines first keeps the video routine from loading the main menu a
            // second time.
            StopAllCoroutines();
            LeanTween.cancel(currentTweenID);
            videoPlayer.Stop();
            SceneLoader.LoadLevel(Scenes.MAIN_MENU);
        }
    }

    IEnumerator PlayVideo()
    {
        print("volume " + SettingsManager.GetMasterVolume());
        videoPlayer.SetDirectAudioVolume(0, SettingsManager.GetMasterVolume());

        print("volume of video " + videoPlayer.GetDirectAudioVolume(0));
        videoPlayer.Play();
        yield return new WaitForSeconds((float)videoPlayer.clip.length);
        SceneLoader.LoadLevel(Scenes.MAIN_MENU);
    }


}
