/*
 * A Unity UI button that turns off the built-in transition and instead recolours a child Text
 * called LabelText, selected colour on select and deselected colour on deselect, and plays a sound
 * on select when CanMakeSound is set. The label and colours are looked up lazily, so either event
 * works even before Start has run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.Rendering;

public class CustomButton : Button 
{
	protected Color offTextColor;
	protected Color onTextColor;

	Text LabelText;

	public bool CanMakeSound {get;set;} = true;

	protected override void Start() 
	{
		AssignProperties();
		// Clearing the transition keeps Button's own tinting from competing with the label
		// recolouring.
		transition = Transition.None;
	}

	protected virtual void AssignProperties()
	{
		onTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Selected_Color);
		offTextColor = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.DeSelected_Color);
		
		// Colours are re-read on every call, but the child lookup runs only once.
		if(LabelText != null)
		{
			return;
		}
		// Throws if there is no direct child named LabelText.
		LabelText = transform.Find("LabelText").GetComponent<Text>();
	}

    public override void OnSelect(BaseEventData eventData)
	{
		if(LabelText == null)
		{
			AssignProperties();
		}

		
		if(CanMakeSound)
		{
			AudioController.Play(AudioItemIDConstants.ButtonSelected);
		}
		LabelText.color = onTextColor;
    }

    public override void OnDeselect(BaseEventData eventData)
	{
		if(LabelText == null)
		{
			AssignProperties();
		}
		LabelText.color = offTextColor;
    }
}
