/*
 * Drives the career season dashboard. It finds the class buttons and the season buttons for each
 * car-class group in the scene hierarchy. It pairs each season from CareerManager with a button by
 * list position, enabling or disabling the button by status. Clicks start, continue or prompt for
 * a season. After a season ends, a coroutine plays the car and bonus unlock screens and the
 * button's completion animation, then marks the season complete, saves, and may start the final
 * cutscene. LastSeasonClicked carries a choice across a confirmation prompt, and
 * isShowingAnimation marks the coroutine running.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class SeasonDashboardUI : MonoBehaviour
{
	/// <summary>
	/// Each group list is filled in hierarchy order and matched by index to the season list of the
	/// same group.
	/// </summary>
	private List<CustomButtonCareerClass> ClassButtons;
	private List<CustomButtonSeason> Group2SeasonButtons;
	private List<CustomButtonSeason> Group3SeasonButtons;
	private List<CustomButtonSeason> Group4SeasonButtons;
	private List<CustomButtonSeason> GroupBSeasonButtons;
	private List<CustomButtonSeason> GroupSSeasonButtons;
	private List<CustomButtonSeason> GroupASeasonButtons;

	/// <summary>
	/// Concatenation of all group lists in a fixed order; GetButtonForSeason searches it by year.
	/// </summary>
	private List<CustomButtonSeason> AllSeasonButtons;

	/// <summary>
	/// True from the start of ButtonAnimation until its last step.
	/// </summary>
	[HideInInspector]
	public bool isShowingAnimation;

	public CustomButtonCars CarButton;
	public CustomButtonCars LiveryButton;
	public Panel PromptSeasonInProgress;
	public Panel PromptStartCompletedSeason;

	/// <summary>
	/// Season waiting on a confirmation prompt; StartNewSeasonAfterConfirmation reads it.
	/// </summary>
	Season LastSeasonClicked;

	public CarUnlockScreen carUnlockScreen;
	public BonusUnlockScreen bonusUnlockScreen;

	public void Init()
	{
		AssignProperties();
		RefreshButtons();
	}

	void AssignProperties()
	{
		// Lookup runs only while Group2SeasonButtons is missing or empty, so later calls reuse the
		// cached lists.
		if (Group2SeasonButtons == null || Group2SeasonButtons.Count == 0)
		{
			// The class buttons are children of a sibling object named "ClassesDashboard" under
			// this object's parent.
			ClassButtons = new List<CustomButtonCareerClass>(transform.parent.Find("ClassesDashboard").GetComponentsInChildren<CustomButtonCareerClass>());
			foreach (CustomButtonCareerClass classButton in ClassButtons) classButton.Init();

			if(!transform.Find("Group2/Seasons"))
            {
				print("error finding season buttons");
            }

			Group2SeasonButtons = new List<CustomButtonSeason>(transform.Find("Group2/Seasons").GetComponentsInChildren<CustomButtonSeason>());
			Group3SeasonButtons = new List<CustomButtonSeason>(transform.Find("Group3/Seasons").GetComponentsInChildren<CustomButtonSeason>());
			Group4SeasonButtons = new List<CustomButtonSeason>(transform.Find("Group4/Seasons").GetComponentsInChildren<CustomButtonSeason>());
			GroupBSeasonButtons = new List<CustomButtonSeason>(transform.Find("GroupB/Seasons").GetComponentsInChildren<CustomButtonSeason>());
			GroupSSeasonButtons = new List<CustomButtonSeason>(transform.Find("GroupS/Seasons").GetComponentsInChildren<CustomButtonSeason>());
			GroupASeasonButtons = new List<CustomButtonSeason>(transform.Find("GroupA/Seasons").GetComponentsInChildren<CustomButtonSeason>());

			// This AddRange order sets the search order of GetButtonForSeason.
			AllSeasonButtons = new List<CustomButtonSeason>();
			AllSeasonButtons.AddRange(Group2SeasonButtons);
			AllSeasonButtons.AddRange(Group3SeasonButtons);
			AllSeasonButtons.AddRange(Group4SeasonButtons);
			AllSeasonButtons.AddRange(GroupBSeasonButtons);
			AllSeasonButtons.AddRange(GroupSSeasonButtons);
			AllSeasonButtons.AddRange(GroupASeasonButtons);

			foreach (CustomButtonSeason SeasonButton in AllSeasonButtons)
				SeasonButton.Init();
		}
	}

	void RefreshButtons()
	{
		if (Group2SeasonButtons == null || Group2SeasonButtons.Count == 0)
		{
			AssignProperties();
		}

		// Progress is recalculated before the class buttons re-run Init, so they read the updated
		// values.
		GameModeManager.CareerManager.RecalculateClassProgress();
		foreach (CustomButtonCareerClass classButton in ClassButtons) classButton.Init();

		// The button at index i stands for season i, so each group needs at least as many buttons
		// as seasons; otherwise indexing throws.
		for (int i = 0; i < GameModeManager.CareerManager.Group2Season.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.Group2Season[i], Group2SeasonButtons[i]);
			Group2SeasonButtons[i].SetText(GameModeManager.CareerManager.Group2Season[i]);
		}
		for (int i = 0; i < GameModeManager.CareerManager.Group3Season.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.Group3Season[i], Group3SeasonButtons[i]);
			Group3SeasonButtons[i].SetText(GameModeManager.CareerManager.Group3Season[i]);
		}
		for (int i = 0; i < GameModeManager.CareerManager.Group4Season.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.Group4Season[i], Group4SeasonButtons[i]);
			Group4SeasonButtons[i].SetText(GameModeManager.CareerManager.Group4Season[i]);
		}
		for (int i = 0; i < GameModeManager.CareerManager.GroupBSeason.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.GroupBSeason[i], GroupBSeasonButtons[i]);
			GroupBSeasonButtons[i].SetText(GameModeManager.CareerManager.GroupBSeason[i]);
		}
		for (int i = 0; i < GameModeManager.CareerManager.GroupSSeason.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.GroupSSeason[i], GroupSSeasonButtons[i]);
			GroupSSeasonButtons[i].SetText(GameModeManager.CareerManager.GroupSSeason[i]);
		}
		for (int i = 0; i < GameModeManager.CareerManager.GroupASeason.Count; i++)
		{
			CheckEnableButton(GameModeManager.CareerManager.GroupASeason[i], GroupASeasonButtons[i]);
			GroupASeasonButtons[i].SetText(GameModeManager.CareerManager.GroupASeason[i]);
		}
	}

	/// <summary>
	/// Turns the button component off only for LOCKED seasons; every other status turns it on.
	/// </summary>
	void CheckEnableButton(Season theSeason, CustomButtonSeason seasonButton)
	{
		if (theSeason.Status == Season.STATUS.LOCKED)
		{
			seasonButton.enabled = false;
		}
		else
		{
			seasonButton.enabled = true;
		}
	}

	/// <summary>
	/// UNLOCKED starts at once unless another season is in progress, in which case it prompts.
	/// IN_PROGRESS resumes. COMPLETED always prompts: to replay it, or to warn about the season in
	/// progress.
	/// </summary>
	public void OnSeasonClicked(Season Season)
	{
		switch (Season.Status)
		{
			case Season.STATUS.LOCKED:
				print("This season is locked");
				return;
			case Season.STATUS.UNLOCKED:
				print("This season is unlocked: " + Season.Year);
				{
					if (!GameModeManager.CareerManager.IsASeasonInProgress())
					{
						StartNewSeason(Season);
					}
					else
					{
						LastSeasonClicked = Season;
						GameEntryPoint.PanelManager.AddPanelAddToHistory(PromptSeasonInProgress);
					}
				}
				break;
			case Season.STATUS.IN_PROGRESS:
				print("Continuing the current season");
				ContinueSeason();
				break;
			case Season.STATUS.COMPLETED:
				print("This season has already been completed");
                {
					if (!GameModeManager.CareerManager.IsASeasonInProgress())
					{
						LastSeasonClicked = Season;
						GameEntryPoint.PanelManager.AddPanelAddToHistory(PromptStartCompletedSeason);
					}
					else
					{
						LastSeasonClicked = Season;
						GameEntryPoint.PanelManager.AddPanelAddToHistory(PromptSeasonInProgress);
					}
				}
				
                break;
			default:
				throw new System.Exception("Error: unknown Season Status");
		}
	}

	public void ContinueSeason()
	{
		// The arguments are isLoadingFromMainMenu true and IncrementStageIndex false, so the
		// current stage is reloaded rather than the next one.
		GameModeManager.RallyManager.LoadNextStage(true, false);
	}

	/// <summary>
	/// Clearing every in-progress season first leaves the chosen one as the only season in
	/// progress. The difficulty panel then replaces the current panel, and the mode is set to
	/// CAREER.
	/// </summary>
	public void StartNewSeason(Season Season)
	{
		GameModeManager.CareerManager.ResetAllInProgressSeasons();
		GameModeManager.CareerManager.SetSeasonInProgress(Season);
		GameEntryPoint.PanelManager.PopThenAddPanelAddToHistory(GameObject.Find("CareerDifficultySettings").GetComponent<Panel>());
		GameModeManager.GameMode = GameModeManager.GAME_MODES.CAREER; // For good measure to make very sure we are in career
	}

	public void StartNewSeasonAfterConfirmation()
	{
		StartNewSeason(LastSeasonClicked);
	}

	/// <summary>
	/// Clears the in-progress season and redraws the buttons so their status reflects it.
	/// </summary>
	public void DeleteCurrentSeason()
	{
		print("---resetting current season---");
		GameModeManager.CareerManager.ResetAllInProgressSeasons();
		RefreshButtons();
	}

	/// <summary>
	/// Finds the group that holds the season's button, hides that whole group, and disables the
	/// back button until the coroutine turns it back on. If no group matches, the list stays empty.
	/// </summary>
	public void DoAnimationForSeason(Season Season)
	{
		RefreshButtons();
		List<CustomButtonSeason> ButtonsForSeason = new List<CustomButtonSeason>();

		if (Group2SeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = Group2SeasonButtons;
		}
		else if (Group3SeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = Group3SeasonButtons;
		}
		else if (Group4SeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = Group4SeasonButtons;
		}
		else if (GroupBSeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = GroupBSeasonButtons;
		}
		else if (GroupSSeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = GroupSSeasonButtons;
		}
		else if (GroupASeasonButtons.Contains(GetButtonForSeason(Season)))
		{
			ButtonsForSeason = GroupASeasonButtons;
		}

		HideButtons(ButtonsForSeason);
		GameEntryPoint.PanelManager.SetBackButtonActive(false);
		StartCoroutine(ButtonAnimation(Season, ButtonsForSeason));
	}

    IEnumerator ButtonAnimation(Season Season, List<CustomButtonSeason> ButtonsForSeason)
	{
		isShowingAnimation = true;
		CarChooserManager carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();
		DioramaManager dioramaManager = GameObject.Find("Dioramas").GetComponent<DioramaManager>();

		print("ShowBonusLivery Unlocks");
		// Called for every completed season; it may return null, in which case the car unlock
		// screen is skipped.
		Car unlockedCar = CarManager.UnlockCar(Season.Year);
		List<Car> BonusUnlockCars = new List<Car>();
		// Bonus unlocks are requested only when the season ended with restarts left.
		if (Season.RestartsRemaining > 0)
		{
			BonusUnlockCars = CarManager.UnlockBonusForCar(Season.Year);
		}
		if (unlockedCar != null)
		{
			GameEntryPoint.PanelManager.DioramaManager.SetCarUnlockDiorama();
			GameEntryPoint.PanelManager.AddCarUnlockedPanel();
			print("ShowCarUnlockedAnimation");
			yield return carUnlockScreen.ShowCarUnlockedAnimation(unlockedCar, carChooserManager, BonusUnlockCars.Count);
		}

		GameEntryPoint.PanelManager.AddBonusUnlockedPanel();

		// With restarts left and bonus cars returned, the bonus animation plays. With restarts
		// left but no cars returned, nothing plays. With no restarts left, it plays with an empty
		// car list.
		if (Season.RestartsRemaining > 0 && BonusUnlockCars.Count > 0)
		{
			print("UNLOCK STUFF HERE IF PLAYER DIDN'T USE ANY RESTARTS!");
			print("Bonus Unlocks: " + BonusUnlockCars.Count);
			yield return bonusUnlockScreen.BonusUnlockAnimation(Season.RestartsRemaining, Season.InitialRestarts, BonusUnlockCars, carChooserManager);
		}
		else if (Season.RestartsRemaining > 0)
		{
			print("don't do anything if already unlocked the bonus livery(s)");
		}
		else
		{
			yield return bonusUnlockScreen.BonusUnlockAnimation(Season.RestartsRemaining, Season.InitialRestarts, BonusUnlockCars, carChooserManager);
		}

		print("Show season button animations");
		GameEntryPoint.PanelManager.MoveCameraToCareer();
		SceneLoader.FadeAndHoldForFun(0.3f, 0.5f, 0.75f);
		// Realtime wait, so it runs the same even if Time.timeScale is 0.
		yield return new WaitForSecondsRealtime(0.5f);

		if (unlockedCar != null)
		{
			GameEntryPoint.PanelManager.AddCareerDashboardPanel(Season.CarClass, true);
		}
		else
		{
			GameEntryPoint.PanelManager.AddCareerDashboardPanel(Season.CarClass, true);
		}

		// Clearing first makes the next call a real change, since selecting the object that is
		// already selected does nothing.
		EventSystem.current.SetSelectedGameObject(null);
		EventSystem.current.SetSelectedGameObject(GetButtonForSeason(Season).gameObject);
		ShowButton(ButtonsForSeason, GetButtonForSeason(Season));

		// Navigation is a struct, so the changed copy must be assigned back. Mode None stops input
		// from moving off the button during its animation; Explicit is restored afterwards.
		Navigation nav = GetButtonForSeason(Season).navigation;
		nav.mode = Navigation.Mode.None;
		GetButtonForSeason(Season).navigation = nav;

		yield return GetButtonForSeason(Season).SeasonCompleteCoroutine(Season);

		yield return new WaitForSecondsRealtime(0.5f);
		ShowButtons(ButtonsForSeason, Season);
		GameEntryPoint.PanelManager.SetBackButtonActive(true);

		nav.mode = Navigation.Mode.Explicit;
		GetButtonForSeason(Season).navigation = nav;

		// Finishing the last season in the GroupASeason list sets the cutscene flag, saves, and
		// starts the game-complete cutscene before the season is marked complete.
		if (Season.Year == GameModeManager.CareerManager.GroupASeason[GameModeManager.CareerManager.GroupASeason.Count - 1].Year)
		{
			SaveGame.SetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 1);
			SaveGame.Save();
			GameCompleteDataSetup.GoToGameCompleteCutscene(Season.SelectedCar);
			SetSeasonComplete();
		}
		else
		{
			SetSeasonComplete();
		}
		
		
		isShowingAnimation = false;
	}

	/// <summary>
	/// Marks the season complete, redraws the buttons from the new status, saves, and then resets
	/// the season-over data, in that order.
	/// </summary>
	void SetSeasonComplete()
	{
		print("---------------Current Season has been marked as COMPLETE---------------");
		GameModeManager.CareerManager.SetCurrentSeasonComplete();
		RefreshButtons();
		GameModeManager.CareerManager.Save();
		GameModeManager.CareerManager.ResetSeasonOverData();
	}

	void HideButtons(List<CustomButtonSeason> Buttons)
	{
		foreach (CustomButtonSeason button in Buttons)
		{
			button.HideCanvas();
			button.interactable = false;
		}
	}

	/// <summary>
	/// Applies only to buttons whose year differs from the season's.
	/// </summary>
	void ShowButtons(List<CustomButtonSeason> Buttons, Season Season)
	{
		foreach (CustomButtonSeason button in Buttons)
		{
			if (button.YearNumber != Season.Year)
			{
				button.DisableCanvas();
				button.interactable = true;
			}
		}
	}

	/// <summary>
	/// Hides the whole group, then enables only the given button's canvas.
	/// </summary>
	void ShowButton(List<CustomButtonSeason> Buttons, CustomButtonSeason Button)
	{
		HideButtons(Buttons);
		Button.EnableCanvas();
	}

	/// <summary>
	/// Returns the first button with a matching year in AllSeasonButtons order, and throws if none
	/// matches.
	/// </summary>
	CustomButtonSeason GetButtonForSeason(Season Season)
	{
		foreach (CustomButtonSeason Button in AllSeasonButtons)
		{
			if (Button.YearNumber == Season.Year)
				return Button;
		}
		throw new System.Exception("Can't find Season!");
	}
}
