/*
 * Keeps free-roam session state: a season, the rally at its current index, a collectable manager
 * and the scene to load. SeasonData and CollectableManager are created on first access. RallyData
 * reads and writes through SeasonData, so every rally access depends on the game-mode check. The
 * constructor builds a one-stage rally, and LoadFreeRoam later loads whichever scene constant was
 * set most recently.
 */
using System;
using UnityEngine;

/// <summary>
/// Free-roam session state, usable in CAREER and FREEROAM only. Every property throws in any other mode.
/// </summary>
public class FreeroamManager
{
	Season seasonData;
	/// <summary>
	/// Creates a Season(false) on the first read in an allowed mode and reuses it afterwards.
	/// </summary>
	public Season SeasonData
	{
		get
		{
			switch (GameModeManager.GameMode)
			{
				case GameModeManager.GAME_MODES.CAREER:
				case GameModeManager.GAME_MODES.FREEROAM:
					if (seasonData == null)
						seasonData = new Season(false);
					return seasonData;
				default:
					throw new Exception("Error: Game Mode does not exist here");
				// The NULL case gets its own message, separate from the default branch, whatever
				// their order in the switch.
				case GameModeManager.GAME_MODES.NULL:
					throw new Exception("Error: Game Mode is NULL");
			}
		}
		set
		{
			switch (GameModeManager.GameMode)
			{
				case GameModeManager.GAME_MODES.CAREER:
				case GameModeManager.GAME_MODES.FREEROAM:
					seasonData = value;
					break;
				default:
					throw new System.Exception("Error: Game Mode does not exist here");
				case GameModeManager.GAME_MODES.NULL:
					throw new System.Exception("Error: Game Mode is NULL");
			}
		}
	}

	public RallyData RallyData
	{
		get
		{
			switch (GameModeManager.GameMode)
			{
				case GameModeManager.GAME_MODES.CAREER:
				case GameModeManager.GAME_MODES.FREEROAM:
					// Indexes the season's rallies with its own CurrentRallyIndex, so the rally
					// returned changes when that index changes.
					return SeasonData.Rallies[SeasonData.CurrentRallyIndex];
				default:
					throw new Exception("Error: Game Mode does not exist here");
				case GameModeManager.GAME_MODES.NULL:
					throw new Exception("Error: Game Mode is NULL");
			}
		}
		set
		{
			switch (GameModeManager.GameMode)
			{
				case GameModeManager.GAME_MODES.CAREER:
				case GameModeManager.GAME_MODES.FREEROAM:
					SeasonData.Rallies[SeasonData.CurrentRallyIndex] = value;
					break;
				default:
					throw new Exception("Error: Game Mode does not exist here");
				case GameModeManager.GAME_MODES.NULL:
					throw new Exception("Error: Game Mode is NULL");
			}
		}
	}

	CollectableManager collectibleManager;
	/// <summary>
	/// Created and initialised on first read, with no game-mode check.
	/// </summary>
	public CollectableManager CollectableManager
	{
		get
		{
			if(collectibleManager == null)
			{
				collectibleManager = new CollectableManager();
				collectibleManager.Init();
			}

			return collectibleManager;
		}
	}

	/// <summary>
	/// Scene id passed to SceneLoader.LoadLevel; set either from a location entry or directly for
	/// the rally school.
	/// </summary>
	int SceneConstant;

	/// <summary>
	/// Requires GameMode CAREER or FREEROAM, since the RallyData setter throws otherwise. Sets up a one-stage
	/// rally on FINLAND's first stage with location 0's weather, then selects location 0.
	/// </summary>
	public FreeroamManager()
	{
		Debug.Log("Init FreeroamManager");

		RallyData = new RallyData();
		RallyData.SetStageCount(1);
		RallyData.SetStage(0, AreaManager.AreaDictionary[AreaManager.Areas.FINLAND].stageList[0]);
		RallyData.SetWeatherForStage(0, FreeroamLocationManager.Locations[0].Weather);
		SetFreeroamLocation(0);
	}

	public void LoadFreeRoam()
	{
		Debug.Log($"Loading Scene {SceneConstant}");
		SceneLoader.LoadLevel(SceneConstant);
	}

	public void SetFreeroamLocation(int sceneIndex)
	{
		// Stage 0 is replaced by the result of Copy() before its Area is set, so the area write
		// goes to that returned object. The same area is also stored as RallyData.CurrentArea.
		SceneConstant = FreeroamLocationManager.Locations[sceneIndex].SceneConstant;
		(RallyData.StageList[0] = RallyData.StageList[0].Copy()).Area = RallyData.CurrentArea = FreeroamLocationManager.Locations[sceneIndex].Area;
	}

	/// <summary>
	/// Changes only the scene to load; the stage, area and weather stay as they were.
	/// </summary>
	public void SetRallySchoolLocation(int SceneConstant)
	{
		this.SceneConstant = SceneConstant;
	}
}
