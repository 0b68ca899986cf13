/*
 * Fills a ten-row results table from the current game mode's drivers. Start binds each row to the
 * children Entry1 to Entry10. The update methods sort the drivers by stage rank or by total rally
 * time and write the first ten into the rows, showing dashes and a localized note for retired
 * drivers. Hiding the leaderboard filter button in the main menu also moves selection to the
 * rally-complete button. That button's submit handler then moves on to season standings or the
 * main menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StageResults : MonoBehaviour
{
	public GameObject           LeaderboardFilterButton;
	public GameObject           ButtonForRallyCompleteScreen;

	private List<StageEntry>    StandingsList;

	private const int           NUM_ENTRIES = 10;

	private void Start()
	{
		StandingsList = new List<StageEntry>();

		Transform entry;

		// Rows must be named Entry1 to Entry10, each with Rank, Country, Name, Car, Time, TimeGap
		// and Notes children, because the Find results are used without checks.
		for (int i = 1; i <= NUM_ENTRIES; i++)
		{
			entry = transform.Find("Entry" + i);
			StandingsList.Add(new StageEntry(
				entry.Find("Rank").GetComponent<Text>(),
				entry.Find("Country").GetComponent<Image>(),
				entry.Find("Name").GetComponent<Text>(),
				entry.Find("Car").GetComponent<Text>(),
				entry.Find("Time").GetComponent<Text>(),
				entry.Find("TimeGap").GetComponent<Text>(),
				entry.Find("Notes").GetComponent<Text>()));
		}
	}

	public void UpdateStageResults()
	{
		ShowLeaderboardFilterButton(false);

		List<Driver> standings = GameModeManager.GetSeasonDataCurrentGameMode().DriverList;
		int stageIndex = GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex;

		// OrderBy is stable, so drivers with equal ranks keep their DriverList order. The loop
		// below reads ten drivers, so the list needs at least ten.
		standings = standings.OrderBy(x => x.GetResultsForCurrentRally().StageRanks[stageIndex]).ToList();

		for (int standingIndex = 0; standingIndex < NUM_ENTRIES; standingIndex++)
		{
			StandingsList[standingIndex].Country.enabled = true;
			StandingsList[standingIndex].Country.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + standings[standingIndex].Country);
			StandingsList[standingIndex].Name.text = (standings[standingIndex].Name == null) ? string.Empty : standings[standingIndex].Name;
			StandingsList[standingIndex].Car.text = (standings[standingIndex].CarName == null) ? string.Empty : standings[standingIndex].CarName;

			//check if driver has retired this STAGE or this RALLY
			if (standings[standingIndex].hasRetiredThisStage || standings[standingIndex].hasRetired)
			{
				StandingsList[standingIndex].Rank.text = "-";
				StandingsList[standingIndex].Time.text = "-";
				StandingsList[standingIndex].TimeGap.text = "-";
				StandingsList[standingIndex].Notes.text = ScriptLocalization.damage_37;
			}
			else
			{
				StandingsList[standingIndex].Rank.text = standings[standingIndex].GetResultsForCurrentRally().StageRanks[stageIndex] + string.Empty;
				StandingsList[standingIndex].Time.text = TimeFormatter.GetFormattedTimeString(standings[standingIndex].GetResultsForCurrentRally().StageTimes[stageIndex]);
				StandingsList[standingIndex].Notes.text = standings[standingIndex].StageNotes;

				// The stage winner shows no gap; everyone else shows a plus sign followed by the
				// formatted StageTimesGap value for this stage.
				if (standings[standingIndex].GetResultsForCurrentRally().StageRanks[stageIndex] == 1)
				{
					StandingsList[standingIndex].TimeGap.text = "";
				}
				else
				{
					StandingsList[standingIndex].TimeGap.text = "+" + TimeFormatter.GetFormattedTimeString(standings[standingIndex].GetResultsForCurrentRally().StageTimesGap[stageIndex]);
				}
			}
		}
	}

	public void UpdateEventResults()
	{
		ShowLeaderboardFilterButton(false);

		List<Driver> standings = DriverManager.CalculateRallyStandings(GameModeManager.RallyManager.RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList, false);
		int stageIndex = GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex;

		// Sorting by total time puts the fastest driver at index 0, which GetFastestRallyTime
		// relies on for the gaps below.
		standings = standings.OrderBy(x => x.GetResultsForCurrentRally().GetTotalRallyTime()).ToList();

		for (int standingIndex = 0; standingIndex < NUM_ENTRIES; standingIndex++)
		{
			StandingsList[standingIndex].Country.enabled = true;
			StandingsList[standingIndex].Country.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + standings[standingIndex].Country);
			StandingsList[standingIndex].Name.text = (standings[standingIndex].Name == null) ? string.Empty : standings[standingIndex].Name;
			StandingsList[standingIndex].Car.text = (standings[standingIndex].CarName == null) ? string.Empty : standings[standingIndex].CarName;
			if (standings[standingIndex].hasRetiredThisStage || standings[standingIndex].hasRetired)
			{
				StandingsList[standingIndex].Rank.text = "-";
				StandingsList[standingIndex].Time.text = "-";
				StandingsList[standingIndex].TimeGap.text = "-";
				StandingsList[standingIndex].Notes.text = ScriptLocalization.damage_37;
			}
			else
			{
				StandingsList[standingIndex].Rank.text = standings[standingIndex].GetResultsForCurrentRally().OverallRallyStanding + string.Empty;
				StandingsList[standingIndex].Time.text = TimeFormatter.GetFormattedTimeString(standings[standingIndex].GetResultsForCurrentRally().GetTotalRallyTime());
				// Event rows carry no notes, unlike stage rows.
				StandingsList[standingIndex].Notes.text = string.Empty;

				// The gap is computed here rather than read from stored data. With a fastest total
				// of 300.5 s and a driver at 312.0 s, the row shows a plus sign and the formatted
				// 11.5 s.
				if (standingIndex == 0)
				{
					StandingsList[standingIndex].TimeGap.text = "";
				}
				else
				{
					StandingsList[standingIndex].TimeGap.text = "+" + TimeFormatter.GetFormattedTimeString(Mathf.Abs(GetFastestRallyTime(standings) - standings[standingIndex].GetResultsForCurrentRally().GetTotalRallyTime()));
				}
			}
		}
	}

	public void UpdateDailyChallengeResults()
	{
		for (int standingIndex = 0; standingIndex < NUM_ENTRIES; standingIndex++)
		{
			StandingsList[standingIndex].MakeBlank();
		}
	}

	public void ShowLeaderboardResults()
	{
		ShowLeaderboardFilterButton(true);
	}

	public void HideStageResults()
	{
		this.gameObject.SetActive(false);
	}

	void ShowLeaderboardFilterButton(bool showButton)
	{
		// Only hiding the button changes selection, and only in the main menu scene. Clearing the
		// selection first makes the rally-complete button get selected anew even if it was already
		// selected.
		if (showButton == false)
		{
			int buildIndex = SceneManager.GetActiveScene().buildIndex;
			if (buildIndex == Scenes.MAIN_MENU)
			{
				EventSystem.current.SetSelectedGameObject(null);
				EventSystem.current.SetSelectedGameObject(ButtonForRallyCompleteScreen);
			}
		}

		LeaderboardFilterButton.SetActive(showButton);
	}

	/// <summary>
	/// Assumes the list is already sorted by total rally time, as UpdateEventResults does before
	/// calling it.
	/// </summary>
	private float GetFastestRallyTime(List<Driver> standings)
	{
		return standings[0].GetResultsForCurrentRally().GetTotalRallyTime();
	}

	/// <summary>
	/// Splits seconds into minutes, seconds and milliseconds: 125.25 gives 2, 5 and 250, shown as
	/// 2:05.250.
	/// </summary>
	private string FormatTime(float timeToFormat)
	{
		int minute = (int)Mathf.Floor(timeToFormat / 60.000f);
		int seconds = (int)Mathf.Floor(timeToFormat) % 60;
		int milliseconds = (int)Mathf.Floor((timeToFormat * 1000) % 1000);
		return string.Format("{0:0}:{1:00}.{2:000}", minute, seconds, milliseconds);
	}

	/// <summary>
	/// Acts only in the main menu scene. A career shows the season standings, a custom event
	/// returns to the main menu and resets the car chooser a little later, and any other case
	/// throws.
	/// </summary>
	public void OnRallyCompleteButtonSubmit()
	{
		if (SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU)
		{
			if (GameEntryPoint.PanelManager.RallyCompleteScreen.IsShowingAnimationForCareer)
			{
				GameEntryPoint.PanelManager.AddSeasonStandingsPanel();
			}
			else if (GameEntryPoint.PanelManager.RallyCompleteScreen.IsShowingAnimationForCustomEvent)
			{
				GameEntryPoint.PanelManager.SetBackButtonActive(true);
				GameEntryPoint.PanelManager.DioramaManager.NavigateFromRallyCompleteToMainMenu();
				GameEntryPoint.PanelManager.AddMainPanelAfterRallyCompleteScreenCustomEvent();

				StartCoroutine(ResetCarsPositionsDelay());
			}
			else
			{
				print("GameMode: " + GameModeManager.GameMode.ToString());
				throw new Exception("bad game mode in StageResults.cs");
			}
		}
	}

	/// <summary>
	/// Waits 1.5 seconds of scaled time, so the car chooser reset comes that long after the return
	/// to the main menu starts.
	/// </summary>
	private IEnumerator ResetCarsPositionsDelay()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("CarChooser").GetComponent<CarChooserManager>().ResetCarClassPositions();
	}
}
