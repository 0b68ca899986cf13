using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Button form of CustomSelectable's left/right option wheel: index points into stringList, and
/// stringListLength is the last valid index (Count - 1), not the count. SpriteList, when filled,
/// follows stringList and is shown on the child "SpriteImage".
/// </summary>
public class MultiGraphicCustomButton : Button
{
    [HideInInspector] public int stringListLength;
    [HideInInspector] public List<string> stringList = new List<string>();
    [HideInInspector] public int index;
    [HideInInspector] public int spriteListLength = 0;
    [HideInInspector] public List<Sprite> SpriteList = new List<Sprite>();

    protected Color offTextColor;
    protected Color onTextColor;

    protected Text LabelText;
    protected Text InteractiveText;
    protected Image RightArrowImage;
    protected Image LeftArrowImage;
    protected Image SpriteImage;

    protected override void Start()
    {
        AssignProperties();
        transition = Transition.None;

        SetColor(offTextColor);
    }

    // Children named LabelText, InteractiveText, RArrow, LArrow and SpriteImage; any may be missing.
    private void AssignProperties()
    {
        onTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Selected_Color);
        offTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.DeSelected_Color);

        LabelText = FindChild<Text>("LabelText");
        InteractiveText = FindChild<Text>("InteractiveText");
        RightArrowImage = FindChild<Image>("RArrow");
        LeftArrowImage = FindChild<Image>("LArrow");
        SpriteImage = FindChild<Image>("SpriteImage");
    }

    private T FindChild<T>(string childName) where T : Component
    {
        Transform child = transform.Find(childName);
        return child != null ? child.GetComponent<T>() : null;
    }

    private void SetColor(Color color)
    {
        if (LabelText) LabelText.color = color;
        if (InteractiveText) InteractiveText.color = color;
        if (LeftArrowImage) LeftArrowImage.color = color;
        if (RightArrowImage) RightArrowImage.color = color;
    }

    public virtual bool DoLeftSelectedEvent()
    {
        // Clamped at both ends, with no wraparound. True only when the index changed.
        if (index > 0)
        {
            index--;
            UpdateOptionTextAndArrows();
            return true;
        }

        return false;
    }

    public virtual bool DoRightSelectedEvent()
    {
        if (index < stringListLength)
        {
            index++;
            UpdateOptionTextAndArrows();
            return true;
        }

        return false;
    }

    public virtual void UpdateOptionTextAndArrows()
    {
        if (InteractiveText == null)
        {
            AssignProperties();
        }

        // An empty list or a stale index throws rather than showing text.
        if (index >= 0 && index < stringList.Count)
        {
            if (InteractiveText) InteractiveText.text = stringList[index].ToLower();
            if (SpriteImage && index < spriteListLength) SpriteImage.sprite = SpriteList[index];
            UpdateArrows();
        }
        else
        {
            throw new Exception($"bad index in: {gameObject.name} index: {index} | stringList.Count: {stringList.Count}");
        }
    }

    // Left arrow only when a lower index exists, right arrow only when a higher one does.
    public void UpdateArrows()
    {
        if (LeftArrowImage) LeftArrowImage.enabled = index > 0;
        if (RightArrowImage) RightArrowImage.enabled = index < stringListLength;
    }

    public override void OnSelect(BaseEventData eventData)
    {
        // Selection can arrive before Start has run, so the references are assigned on demand.
        if (InteractiveText == null)
        {
            AssignProperties();
        }

        AudioController.Play(AudioItemIDConstants.ButtonSelected);
        UpdateArrows();
        SetColor(onTextColor);
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        if (InteractiveText == null)
        {
            AssignProperties();
        }

        UpdateArrows();
        SetColor(offTextColor);
    }
}
