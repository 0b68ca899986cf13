/*
 * Shows one Season as a selectable dashboard tile. AssignProperties finds the child images and
 * texts by path, and SetText fills them according to the season's status. Init must run before
 * SetText or the coroutine, since both write to fields that only AssignProperties sets. Submit and
 * Click pass the stored season to the SeasonDashboardUI three parents up, and
 * SeasonCompleteCoroutine reveals a completed season's details in timed steps.
 */
using System;
using System.Collections;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(CanvasGroup))]
public class CustomButtonSeason : CustomButtonImproved
{
	#region Private Members

	/// <summary>
	/// Written by OnSelect and OnDeselect, and read only by Init to pick between enabling and
	/// disabling the canvas group.
	/// </summary>
	private bool isSelected = false;
	private Image LockedIcon;
	private Image BonusCompleteIcon;
	private Image BonusIncompleteIcon;
	private Image WreathImage;
	private Image WreathImageShadow;
	/// <summary>
	/// Copied from the season in SetText, so it keeps its default until SetText has run.
	/// </summary>
	public int YearNumber;
	private Text Year;
	private Text OverallStanding;
	private Text OverallStandingShadow;
	private Text StageWins;
	private Text RestartsLeft;
	private Season currentSeason;
	private Navigation explicitNavigation;

	#endregion

	public void Init()
	{
		AssignProperties();
		transition = Selectable.Transition.None;
		
		// The canvas-group state reflects selection only at the moment Init is called, not later
		// select changes.
		if(isSelected)
		{
			//visible
			EnableCanvasGroup();
		}
		else
		{
			//invisible
			DisableCanvasGroup();
		}
	}

	/// <summary>
	/// Every status branch sets the lock icon, all four texts and all four images, so a reused tile
	/// keeps nothing from an earlier season.
	/// </summary>
	public void SetText(Season season)
	{
		currentSeason = season;
		YearNumber =  season.Year;

		Year.text = season.Year.ToString();

		switch(season.Status)
		{
			case Season.STATUS.LOCKED:
				LockedIcon.enabled = true;

				// LOCKED and UNLOCKED differ only in whether the lock icon shows.
				OverallStanding.text = OverallStandingShadow.text = StageWins.text = RestartsLeft.text = "";

				WreathImage.enabled = WreathImageShadow.enabled = BonusCompleteIcon.enabled = BonusIncompleteIcon.enabled = false;
				break;

			case Season.STATUS.UNLOCKED:
				LockedIcon.enabled = false;

				OverallStanding.text = OverallStandingShadow.text  =  StageWins.text = RestartsLeft.text = "";

				WreathImage.enabled = WreathImageShadow.enabled = BonusCompleteIcon.enabled = BonusIncompleteIcon.enabled = false;
				break;

			case Season.STATUS.IN_PROGRESS:
				LockedIcon.enabled = false;

				OverallStanding.text = OverallStandingShadow.text  = season.GetFormattedOverallPlayerStanding();
				StageWins.text = ScriptLocalization.in_progress;
				RestartsLeft.text = "";
				
				WreathImage.enabled = WreathImageShadow.enabled = BonusCompleteIcon.enabled = BonusIncompleteIcon.enabled = false;
				break;

			case Season.STATUS.COMPLETED:
				LockedIcon.enabled = false;

				OverallStanding.text = OverallStandingShadow.text = season.GetFormattedOverallPlayerStanding();
				// For a stage-win percentage of 75 this reads the localized label, then " | 75 %
				// ".
				StageWins.text = ScriptLocalization.stage_wins + " | " + season.GetSeasonStageWinsPercentage() + " % ";
				RestartsLeft.text = ScriptLocalization.restarts + " | " + season.GetTotalRestartsPercentage() + " % ";

				WreathImage.enabled = WreathImageShadow.enabled = true;

				// A completed season shows exactly one of the two bonus icons.
				if (season.isBonusUnlocked())
				{
					BonusCompleteIcon.enabled = true;
					BonusIncompleteIcon.enabled = false;
				}
				else
				{
					BonusCompleteIcon.enabled = false;
					BonusIncompleteIcon.enabled = true;
				}
				break;

			default:
				// currentSeason, YearNumber and the year text are already updated when this
				// throws.
				throw new Exception("Error: unknown Season Status");
		}
	}

	protected virtual void AssignProperties()
	{
		// Paths are relative to this tile, and a slash descends a level. A missing or renamed
		// child makes GetComponent run on null and throw.
		canvasGroup = transform.GetComponent<CanvasGroup>();
		LockedIcon = transform.Find("LockedIcon").GetComponent<Image>();
		BonusIncompleteIcon = transform.Find("BonusIncomplete").GetComponent<Image>();
		BonusCompleteIcon = transform.Find("BonusComplete").GetComponent<Image>();
		Year = transform.Find("Year").GetComponent<Text>();
		WreathImage = transform.Find("Standing/Wreath").GetComponent<Image>();
		WreathImageShadow = transform.Find("Standing/WreathShadow").GetComponent<Image>();
		OverallStanding = transform.Find("Standing/OverallStanding").GetComponent<Text>();
		OverallStandingShadow = transform.Find("Standing/OverallStandingShadow").GetComponent<Text>();
		StageWins = transform.Find("StageWins").GetComponent<Text>();
		RestartsLeft = transform.Find("Restarts").GetComponent<Text>();
		explicitNavigation = base.navigation;
	}

	public override void OnSubmit(BaseEventData eventData) 
	{
		// Submit is ignored while the dashboard's animation flag is set. Click skips this check.
		if(!GameEntryPoint.PanelManager.SeasonDashboardUI.isShowingAnimation)
		{
			// The tile must sit exactly three levels below the object holding SeasonDashboardUI,
			// otherwise the call throws.
			transform.parent.parent.parent.GetComponent<SeasonDashboardUI>().OnSeasonClicked(currentSeason);
		}
    }

	public void Click()
	{
		transform.parent.parent.parent.GetComponent<SeasonDashboardUI>().OnSeasonClicked(currentSeason);
	}

	public override void OnSelect(BaseEventData eventData)
	{
		base.OnSelect(eventData);
		// This sound plays on every select.
		AudioController.Play(AudioItemIDConstants.ButtonSelected);
		isSelected = true;
	}

	public override void OnDeselect(BaseEventData eventData)
	{
		base.OnDeselect(eventData);
		isSelected = false;
	}

	public void EnableCanvas()
	{
		EnableCanvasGroup();
	}

	public void DisableCanvas()
	{
		DisableCanvasGroup();
	}

	public void HideCanvas()
	{
		HideCanvasGroup();
	}

	/// <summary>
	/// Sets the final completed-state content first, then zeroes the alphas and fades each group
	/// in, whatever the season's status.
	/// </summary>
	public IEnumerator SeasonCompleteCoroutine(Season Season)
	{
		print("--------------season over coroutine for: " + Season.Year);
			LockedIcon.enabled = false;
			OverallStanding.text = OverallStandingShadow.text = Season.GetFormattedOverallPlayerStanding();
			StageWins.text = ScriptLocalization.stage_wins + " | " + Season.GetSeasonStageWinsPercentage() + " % ";
			RestartsLeft.text = ScriptLocalization.restarts + " | " + Season.GetTotalRestartsPercentage() + " % ";

			WreathImage.enabled = WreathImageShadow.enabled = true;

			if (Season.isBonusUnlocked())
			{
				BonusCompleteIcon.enabled = true;
				BonusIncompleteIcon.enabled = false;
			}
			else
			{
				BonusCompleteIcon.enabled = false;
				BonusIncompleteIcon.enabled = true;
			}

		//initiate all images and text as invisible
			LeanTween.alphaText(OverallStanding.rectTransform, 0, 0);
			LeanTween.alphaText(OverallStandingShadow.rectTransform, 0, 0);
			WreathImage.enabled = WreathImageShadow.enabled = true;
			LeanTween.alpha(WreathImage.rectTransform, 0, 0);
			LeanTween.alpha(WreathImageShadow.rectTransform, 0, 0);
			LeanTween.alphaText(StageWins.rectTransform, 0, 0);
			LeanTween.alphaText(RestartsLeft.rectTransform, 0, 0);
			LeanTween.alpha(BonusCompleteIcon.rectTransform, 0, 0);
			LeanTween.alpha(BonusIncompleteIcon.rectTransform, 0, 0);

		//animate all possibilities
			LeanTween.alphaText(Year.rectTransform, 1, 0.5f);
			yield return new WaitForSecondsRealtime(0.75f);
			LeanTween.alphaText(OverallStanding.rectTransform, 1, 0.5f);
			// Shadows fade only to half alpha.
			LeanTween.alphaText(OverallStandingShadow.rectTransform, 0.5f, 0.5f);
			LeanTween.alpha(WreathImage.rectTransform, 1, 0.5f);
			LeanTween.alpha(WreathImageShadow.rectTransform, 0.5f, 0.5f);
			yield return new WaitForSecondsRealtime(0.75f);
			LeanTween.alphaText(StageWins.rectTransform, 1, 0.5f);
			yield return new WaitForSecondsRealtime(0.75f);
			LeanTween.alphaText(RestartsLeft.rectTransform, 1, 0.5f);
			yield return new WaitForSecondsRealtime(0.75f);

			// Only the icon enabled above is faded in. The other stays disabled at alpha 0.
			if (Season.isBonusUnlocked())
			{
				LeanTween.alpha(BonusCompleteIcon.rectTransform, 1, 1);
			}
			else
			{
				LeanTween.alpha(BonusIncompleteIcon.rectTransform, 1, 1);
			}

			// This wait matches the 1 s bonus fade, so a caller yielding on this coroutine resumes
			// at 4.0 s, once the last fade has finished.
			yield return new WaitForSecondsRealtime(1f);
	}
}
