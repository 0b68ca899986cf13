/*
 * Shows three localized slide texts one at a time, then goes back a panel.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class RallySchoolPowerpoint : MonoBehaviour
{
	private List<string> Slides;
	private Text InfoText;
	private int index;

	private void Start()
	{
		InfoText = transform.Find("PowerPointText").GetComponent<Text>();
		index = 0;
		Refresh();
	}

	public void Refresh()
	{
		Slides = new List<string>();
		Slides.Add(I2.Loc.ScriptLocalization.rallyschool1);
		Slides.Add(I2.Loc.ScriptLocalization.rallyschool2);
		Slides.Add(I2.Loc.ScriptLocalization.rallyschool3);
	}

	public void NextSlide()
	{
		// With three slides, the first three calls show slides 0, 1 and 2, and the fourth goes
		// back and resets to the first slide. Start shows nothing until the first call.
		if (index+1 <= Slides.Count)
		{
			InfoText.text = Slides[index++];
		}
		else
		{
			GameEntryPoint.PanelManager.GoBack();
			index = 0;
		}
	}
}
