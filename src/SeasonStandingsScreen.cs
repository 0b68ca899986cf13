/*
 * Fills the season standings table for the current career season. Init binds one row of UI
 * references per AI driver from child objects. Refresh recomputes the standings, sorts the drivers
 * by overall standing and writes them into those rows. DecideOnNavigation either resumes the next
 * stage or shows the season-complete view, depending on SkipSeasonCompleteScreen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;

public class SeasonStandingsScreen : MonoBehaviour
{
	List<SeasonDriverEntry> DriverList;

	[HideInInspector]
	public bool SkipSeasonCompleteScreen;

	public Text TitleText;

	public void Init()
	{
		// Init resets this to true, which sends DecideOnNavigation to LoadNextStage.
		SkipSeasonCompleteScreen = true;
		DriverList = new List<SeasonDriverEntry>();
		Transform Driver;
		// Expects children named Drivers/Driver1 up to Driver{NUM_AI_DRIVERS}, numbered from 1.
		for (int i = 1; i <= RallyData.NUM_AI_DRIVERS; i++)
		{
			Driver = transform.Find("Drivers/Driver" + i);

			DriverList.Add(new SeasonDriverEntry(
				Driver.Find("Name").GetComponent<Text>(),
				Driver.Find("Country").GetComponent<Image>(),
				Driver.Find("Car").GetComponent<Text>(),
				Driver.Find("Standings").GetComponent<Text>(),
				Driver.Find("OverallStanding").GetComponent<Text>(),
				Driver.Find("Points").GetComponent<Text>()));
		}
	}

	public void Refresh()
	{
		GameModeManager.CareerManager.GetCurrentSeason().RefreshRallyAndOverallStandings();

		TitleText.text = "" + GameModeManager.CareerManager.GetCurrentSeason().Year + " " + I2.Loc.ScriptLocalization.season_standings;
		List<Driver> drivers = GameModeManager.CareerManager.GetCurrentSeason().DriverList;
		// Sorts ascending, so OverallSeasonStanding 0 fills the top row and is shown as "1".
		drivers = drivers.OrderBy((Driver x) => { return x.OverallSeasonStanding; }).ToList();
		// Rows are filled by index, so the season must have at least as many drivers as there are
		// rows.
		for (int i = 0; i < DriverList.Count; i++)
		{
			DriverList[i].Name.text = drivers[i].Name ?? "";
			// The flag sprite is loaded from Resources under Sprites/CountryFlags, named by the
			// driver's country.
			DriverList[i].Country.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + drivers[i].Country);
			DriverList[i].Car.text = drivers[i].CarName ?? "";
			DriverList[i].Standings.text = DriverManager.GetRallyStandingsFormatted(drivers[i]) ?? "";
			DriverList[i].OverallStanding.text = "" + (drivers[i].OverallSeasonStanding + 1);
			DriverList[i].ChampionshipPoints.text = "" + drivers[i].SeasonPoints;
		}
	}

	public void DecideOnNavigation()
	{
		if (SkipSeasonCompleteScreen)
		{
			GameModeManager.RallyManager.LoadNextStage(isLoadingFromMainMenu: true, IncrementStageIndex: false);
		}
		else
		{
			GameEntryPoint.PanelManager.PopThenShowSeasonCompleteInDashboard();
		}
	}
}

/// <summary>
/// Holds the UI references for one standings row. MakeBlank hides the flag and empties every text
/// field.
/// </summary>
class SeasonDriverEntry
{
	public Text Name;
	public Text Standings;
	public Text Car;
	public Text OverallStanding;
	public Text ChampionshipPoints;
    public Image Country;

	public SeasonDriverEntry(Text Name, Image Country, Text Car, Text Standings, Text OverallStanding, Text ChampionshipPoints)
	{
		this.Name = Name;
		this.Country = Country;
		this.Car = Car;
		this.Standings = Standings;
		this.OverallStanding = OverallStanding;
		this.ChampionshipPoints = ChampionshipPoints;
	}

	public void MakeBlank()
	{
        Country.enabled = false;

		Name.text = Car.text = Standings.text = OverallStanding.text = ChampionshipPoints.text = string.Empty;
	}
}
