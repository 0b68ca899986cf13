/*
 * Shows the viewpoint-collected popup, then a completion popup when isComplete is true. Each text
 * fades in, holds and fades out in unscaled time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using I2.Loc;

public class FreeroamViewHUD : MonoBehaviour
{
    public Text viewCollected;
    public Text viewComplete;

    public float fadeTime = 1f;
    public float displayDuration = 2f;

    private string VIEW_COLLECT_KEY = "view collect popup"; // View 8/18 Collected


    public void DisplayViewCollectedPopup(int count, bool isComplete)
    {
        // There is no queuing here; overlapping calls reuse the same Text objects, and
        // DisplayPopup cancels any running tween on them.
        StartCoroutine(DisplayViewCollected(count, isComplete, 0f));
    }
    
    /// for the 1st viewpoint collected
    ///   'Viewpoint 1/18'
    IEnumerator DisplayViewCollected(int count, bool isComplete, float startDelay)
    {
        yield return new WaitForSecondsRealtime(startDelay);
        
        string collectedString = $"{count} {LocalizationManager.GetTranslation(VIEW_COLLECT_KEY)}";

        viewCollected.text = collectedString;
        yield return StartCoroutine(DisplayPopup(viewCollected));

        if (isComplete)
        {
            // Not awaited, so DisplayViewCollected finishes while the completion popup is still
            // fading.
            StartCoroutine(DisplayPopup(viewComplete));
        }
    }
    
    // Display and fade object on and off displayPopup
    IEnumerator DisplayPopup(Text popup)
    {
        print($"Displaying popup for string: {popup}");
        
        LeanTween.cancel(popup.gameObject);
        yield return null;
        
        // Alpha is reset to 0 before activating so the text appears only through the fade-in.
        // Total on-screen time is fadeTime + displayDuration + fadeTime, which is 4 seconds with
        // the defaults.
        popup.color = new Color(popup.color.r, popup.color.g, popup.color.b, 0f);
        popup.gameObject.SetActive(true);

        LeanTween.alphaText(popup.rectTransform, 1f, fadeTime)
            .setEase(LeanTweenType.easeInSine)
            .setIgnoreTimeScale(true);
        
        yield return new WaitForSecondsRealtime(fadeTime + displayDuration);
        
        LeanTween.alphaText(popup.rectTransform, 0f, fadeTime)
            .setEase(LeanTweenType.easeInSine)
            .setIgnoreTimeScale(true);
        
        yield return new WaitForSecondsRealtime(fadeTime);
        
        popup.gameObject.SetActive(false);
    }
    
}
