/*
 * Shows timed text popups when freeroam collectables are picked up, queuing them so they do not
 * overlap. On each onCollectableChange event, HandleCollectedEvent gets the area's count and
 * completion state and works out how long this event's popups will take. It reserves a slot after
 * any popups still running by pushing nextTriggerTime forward. It then starts a tape, van or RALLY
 * coroutine that waits its delay and plays its popups in sequence through DisplayPopup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using I2.Loc;

public class FreeroamPopups : MonoBehaviour
{
    [Header("Collected Popups")]
    public Text tapeCollected;
    public Text vanCollected;
    public Text rallyCollected;
    [Header("Completed Popups")]
    public Text tapeComplete;
    public Text tapeReward;
    public Text rallyLettersComplete;

    public float fadeTime = 1f;
    public float displayDuration = 2f;
    
    /// <summary>
    /// Time.time at which the last queued popup sequence ends; a value earlier than now means
    /// nothing is queued.
    /// </summary>
    private float nextTriggerTime;
    
    private string TAPE_COLLECT_KEY = "tape collect popup";  // 55/55 collect tapes

    private void OnEnable()
    {
        CollectableManager.onCollectableChange += HandleCollectedEvent;
    }

    private void OnDisable()
    {
        CollectableManager.onCollectableChange -= HandleCollectedEvent;
    }

    private void HandleCollectedEvent(CollectableManager.Collectables type, AreaManager.Areas area, int index)
    {
        var totalCollected = GameModeManager.FreeroamManager.CollectableManager
            .GetTotalUnlocksOfTypeInArea(type, area);
        var isComplete = GameModeManager.FreeroamManager.CollectableManager
            .AreAllCollectablesOfTypeCollected(area, type);
        
        float startDelay = 0f;
        // Computed before the queue check so that this event's whole duration, completion popups
        // included, is reserved in nextTriggerTime.
        float totalTime = CalculateTotalMessageTime(type, isComplete);
        
        // See if we are currently displaying popups
        if (nextTriggerTime < Time.time)
        {
            startDelay = 0;
            nextTriggerTime = Time.time + totalTime;
        }
        else
        {
            // We still have time before the popup would be over, set the start time at the end of the current popup
            // display time
            startDelay = nextTriggerTime - Time.time;
            // Set the next start time
            nextTriggerTime = nextTriggerTime + totalTime;
        }
        
        print($"Start Delay: {startDelay}");
        print($"Next Trigger Time: {nextTriggerTime}");
        print($"Is Complete: {isComplete}");

        switch (type)
        {
            case CollectableManager.Collectables.TAPE:
                StartCoroutine(DisplayTapeCollected(totalCollected, isComplete, startDelay));
                break;
            case CollectableManager.Collectables.VAN:
                StartCoroutine(DisplayVanCollected(startDelay));
                break;
            case CollectableManager.Collectables.RALLY:
                StartCoroutine(DisplayRallyCollected(index, isComplete, startDelay));
                break;
        }
    }
    
    IEnumerator DisplayTapeCollected(int count, bool isComplete, float startDelay)
    {
        
        // The count is placed before the translated text, so three tapes show 3 followed by the
        // localized tape collect phrase.
        string collectedString = $"{count} {LocalizationManager.GetTranslation(TAPE_COLLECT_KEY)}";

        yield return new WaitForSecondsRealtime(startDelay);

        tapeCollected.text = collectedString;
        print("wait over, starting popup for string: " + collectedString);
        yield return StartCoroutine(DisplayPopup(tapeCollected));

        if (isComplete)
        {
            yield return StartCoroutine(DisplayPopup(tapeComplete));
            // The reward popup is started without waiting, so this coroutine ends while it is
            // still showing, though the queue time counts it as a full third popup.
            StartCoroutine(DisplayPopup(tapeReward));
        }
    }

    IEnumerator DisplayVanCollected(float startDelay)
    {
        yield return new WaitForSecondsRealtime(startDelay);

        yield return StartCoroutine(DisplayPopup(vanCollected));
    }
    
    IEnumerator DisplayRallyCollected(int index, bool isComplete, float startDelay)
    {
        yield return new WaitForSecondsRealtime(startDelay);

        // Index 0 to 4 picks the letter; any other index logs an error and still shows the popup
        // with whatever text it last held.
        switch (index)
        {
            case 0:
                rallyCollected.text = "R";
                break;
            case 1:
                rallyCollected.text = "A";
                break;
            case 2:
                rallyCollected.text = "L";
                break;
            case 3:
                rallyCollected.text = "L";
                break;
            case 4:
                rallyCollected.text = "Y";
                break;
            default:
                Debug.LogError($"Incorrect index for RALLY popup: {index}");
                break;
        }
        
        yield return StartCoroutine(DisplayPopup(rallyCollected));

        if (isComplete)
        {
            StartCoroutine(DisplayPopup(rallyLettersComplete));
        }
    }
    
    // Display and fade object on and off displayPopup
    IEnumerator DisplayPopup(Text popup)
    {
        print($"Displaying popup for string: {popup}");
        
        // Cancelling earlier tweens on this object and waiting a frame keeps an unfinished fade
        // from fighting the new one when the same popup is reused.
        LeanTween.cancel(popup.gameObject);
        yield return null;
        
        popup.color = new Color(popup.color.r, popup.color.g, popup.color.b, 0f);
        popup.gameObject.SetActive(true);

        // Fades ignore time scale and the waits are realtime, so popups still play while
        // Time.timeScale is 0; one popup lasts twice fadeTime plus displayDuration.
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
    
    private float CalculateTotalMessageTime(CollectableManager.Collectables type, bool isComplete)
    {
        // This matches DisplayPopup's length: with the default 1 and 2 seconds, a single popup is
        // 4 seconds.
        float singlePopupTime = (fadeTime * 2) + displayDuration;
        int popUpCount = 0;
        
        switch (type)
        {
            case CollectableManager.Collectables.TAPE:
                popUpCount = isComplete ? 3 : 1;
                break;
            case CollectableManager.Collectables.RALLY:
                popUpCount = isComplete ? 2 : 1;
                break;
            case CollectableManager.Collectables.VIEW:
                popUpCount = isComplete ? 2 : 1;
                break;
            case CollectableManager.Collectables.VAN:
                popUpCount = 1;
                break;
        }

        return singlePopupTime * popUpCount;
    }
}
