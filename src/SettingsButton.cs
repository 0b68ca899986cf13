/*
 * Base for a left/right option picker: index picks the stringList entry shown in the child
 * InteractiveText, and the arrows' alpha follows where index sits in the list. These fields are
 * hidden from the inspector, so code must set them before navigation.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


/// <summary>
/// base class for settings buttons
/// all settings button should inherit from this class and override functions to store and update there actual value
/// </summary>
public class SettingsButton : MonoBehaviour
{
    #region members

    /// <summary>
    /// Next lets index reach optionListLength, so that value is the last valid index, not a count:
    /// three strings need 2.
    /// </summary>
    [HideInInspector]
    public int index = 0;
    [HideInInspector]
    public int optionListLength = 0;
    [HideInInspector]
    public List<string> stringList = null;

    // images
    public Image LArrow;
    public Image RArrow;
    #endregion

    #region methods
    private void Start()
    {

    }

	public virtual void Previous()
	{
		if (index > 0)
		{
            index--;
            UpdateOptionTextAndArrows();
        }
		else if(index == 0)
		{
            UpdateOptionTextAndArrows();
        }
	}

	/// <summary>
	/// At the last index nothing happens; the else branch only runs when index is 0 and
	/// optionListLength is 0 or less.
	/// </summary>
	public virtual void Next()
	{
		if (index < optionListLength)
		{
            index++;
            UpdateOptionTextAndArrows();
        }
        else if(index == 0)
		{
            UpdateOptionTextAndArrows();
        }
	}

    public virtual void UpdateOptionTextAndArrows()
    {
        transform.Find("InteractiveText").GetComponent<Text>().text = stringList[index];
        transform.Find("InteractiveText").GetComponent<Text>().text = stringList[index];

        UpdateArrows();
    }


    /// <summary>
    /// this fuction will show or hide the arrows depending on the current index
    /// </summary>
    public void UpdateArrows()
    {
        // Index 0 shows both arrows unless there is a single option, which hides both; the last
        // index hides only the right arrow.
        if (index == 0 && index != optionListLength)
        {
            LArrow.color = SetVisible(LArrow);
            RArrow.color = SetVisible(RArrow);
        }
        else if (index == 0 && index == optionListLength)
        {
            LArrow.color = SetInvisible(LArrow);
            RArrow.color = SetInvisible(RArrow);
        }
        else if (index == optionListLength)
        {
            LArrow.color = SetVisible(LArrow);
            RArrow.color = SetInvisible(RArrow);
        }
        else
        {
            LArrow.color = SetVisible(LArrow);
            RArrow.color = SetVisible(RArrow);
        }
    }

    /// <summary>
    /// Only alpha changes, so any tint on the arrow is kept.
    /// </summary>
    Color SetInvisible(Image image)
    {
        return new Color(image.color.r, image.color.g, image.color.b, 0);
    }

    Color SetVisible(Image image)
    {
        return new Color(image.color.r, image.color.g, image.color.b, 1);
    }
    #endregion
}
