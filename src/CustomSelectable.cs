/*
 * Base for horizontal option selectors built from a list of strings, a current index and the child
 * LabelText, InteractiveText, RArrow and LArrow objects. Subclasses fill stringList and set
 * stringListLength. The left/right step methods then move the index within bounds, redraw the text
 * and arrows, and report whether anything changed. Selecting and deselecting swap the text and
 * arrow colors between the selected and deselected hues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class CustomSelectable : Selectable
{
    /// <summary>
    /// Highest valid index into stringList (Count - 1), which bounds right steps and decides which
    /// arrows UpdateArrows shows.
    /// </summary>
    [HideInInspector] public int stringListLength;
    [HideInInspector] public List<string> stringList;
    [HideInInspector] public int index;

    protected Color offTextColor;
    protected Color onTextColor;

    protected Text LabelText;
    protected Text InteractiveText;
    protected Text InfoText;
    protected Image RightArrowImage;
    protected Image LeftArrowImage;
    protected Image BackgroundImage;


    protected override void Start()
    {
        AssignProperties();

        LeftArrowImage.color = RightArrowImage.color = offTextColor;

        // AssignProperties does not look up InfoText, so this stays skipped until a subclass sets
        // it.
        if (InfoText)
        {
            InfoText.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Invisible_Color);
        }

        // Starts empty, so subclasses must fill it after calling base.Start.
        stringList = new List<string>();
    }

    private void AssignProperties()
    {
        onTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Selected_Color);
        offTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.DeSelected_Color);

        LabelText = transform.Find("LabelText").GetComponent<Text>();
        InteractiveText = transform.Find("InteractiveText").GetComponent<Text>();
        RightArrowImage = transform.Find("RArrow").GetComponent<Image>();
        LeftArrowImage = transform.Find("LArrow").GetComponent<Image>();
        BackgroundImage = transform.GetComponent<Image>();
    }

    /// <summary>
    /// Returns true only when the index moved, so overrides know to apply the new value; at index 0
    /// nothing changes.
    /// </summary>
    protected virtual bool DoLeftSelectedEvent()
    {
        if (index > 0)
        {
            index--;
            UpdateOptionTextAndArrows();
            return true;
        }

        return false;
    }

    protected virtual bool DoRightSelectedEvent()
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
        if (index >= 0 && index < stringList.Count)
        {
            InteractiveText.text = stringList[index].ToLower();
            UpdateArrows();
        }
        else
        {
            // An empty list, or an index left over from a longer list, ends here; for example,
            // index 0 with Count 0 throws.
            throw new Exception($"bad index in: {gameObject.transform.gameObject.name} index: {index} | stringList.Count: {stringList.Count}");
        }
    }

    //this class can support more than two options if needed, otherwise for a LR wheel we need to disable left and right
    public void UpdateArrows()
    {
        // With stringListLength 2, index 0 shows only the right arrow, 1 shows both and 2 shows
        // only the left; with stringListLength 0, neither arrow shows.
        if (index == 0 && index != stringListLength)
        {
            //left most entry
            LeftArrowImage.enabled = false;
            RightArrowImage.enabled = true;
        }
        else if (index == 0 && index == stringListLength)
        {
            //both true
            LeftArrowImage.enabled = false;
            RightArrowImage.enabled = false;
        }
        else if (index == stringListLength)
        {
            //right most option
            LeftArrowImage.enabled = true;
            RightArrowImage.enabled = false;
        }
        else
        {
            //middle selection
            LeftArrowImage.enabled = true;
            RightArrowImage.enabled = true;
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        // Selection can arrive before Start has run, so the child references are looked up on
        // demand.
        if (RightArrowImage == null)
        {
            AssignProperties();
        }

        AudioController.Play(AudioItemIDConstants.ButtonSelected);

        LabelText.color = InteractiveText.color = onTextColor;

        UpdateArrows();

        LeftArrowImage.color = RightArrowImage.color = onTextColor;

        if (InfoText)
        {
            InfoText.color = onTextColor;
        }
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        if (RightArrowImage == null)
        {
            AssignProperties();
        }

        LabelText.color = InteractiveText.color = offTextColor;

        UpdateArrows();

        LeftArrowImage.color = RightArrowImage.color = offTextColor;

        if (InfoText)
        {
            InfoText.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Invisible_Color);
        }
    }
}
