/*
 * A Button that fades an optional CanvasGroup: fully opaque on select, DESELECTED_ALPHA on
 * deselect, and hidden by subclasses through HideCanvasGroup. Each fade is a 0.1 second LeanTween
 * that ignores time scale, so it still plays while the game is paused.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CustomButtonImproved : Button
{
    /// <summary>
    /// Nothing here assigns it, and every fade is skipped while it is null.
    /// </summary>
    protected CanvasGroup canvasGroup;
    protected const float DESELECTED_ALPHA = 0.3f;
    protected Text LabelText;

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);

        if (canvasGroup)
        {
            EnableCanvasGroup();
        }
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        base.OnDeselect(eventData);
        if (canvasGroup)
        {
            DisableCanvasGroup();
        }
    }

    protected void EnableCanvasGroup()
    {
        if (canvasGroup != null)
        {
            LeanTween.alphaCanvas(canvasGroup, 1, 0.1f).setIgnoreTimeScale(true);
        }
    }

    protected void DisableCanvasGroup()
    {
        if (canvasGroup != null)
        {
            LeanTween.alphaCanvas(canvasGroup, DESELECTED_ALPHA, 0.1f).setIgnoreTimeScale(true);
        }
    }

    protected void HideCanvasGroup()
    {
        if (canvasGroup != null)
        {
            LeanTween.alphaCanvas(canvasGroup, 0, 0.1f).setIgnoreTimeScale(true);
        }
    }
}
