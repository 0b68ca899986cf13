/*
 * Drives a rally from its first stage to the return to the main menu, switching on
 * GameModeManager.GameMode at most steps. SeasonData and RallyData route to a locally held Season
 * in the non-career modes and to CareerManager's current season in career, so the game mode must
 * be set before either is read. LoadFirstStage builds the driver list and loads the current
 * stage's scene. After a stage, OnStageOver works out times, then LoadNextStage uploads stats,
 * scores points, advances the index, saves, and loads the next stage or the main menu. Save writes
 * the season to a file chosen per mode, and both reset methods delete the custom-event save file.
 */
using UnityEngine;

public class RallyManager{

	/// <summary>
	/// One backing Season shared by every non-career mode, so switching between those modes without
	/// ClearSeasonData keeps the same season object.
	/// </summary>
	Season seasonData;

    /// <summary>
    /// Set from save-file existence in InitRallyData, to true in LoadFirstStage and to false by the
    /// reset methods; OnApplicationQuit reads it to decide whether rally data is kept.
    /// </summary>
    [HideInInspector]
    public bool isRallyInProgress;

    /// <summary>
    /// Resolved on every access from GameModeManager.GameMode rather than from the mode passed to
    /// the constructor.
    /// </summary>
    public Season SeasonData
    {
	    get 
		{
            //
            //Return different rally data based on the current game mode
            //
            switch (GameModeManager.GameMode)
            {
                case GameModeManager.GAME_MODES.NULL:
					throw new System.Exception("Error: Game Mode is NULL");
                // Each non-career case creates an empty Season on first read, so after
                // ClearSeasonData the next read returns a fresh Season rather than null.
                case GameModeManager.GAME_MODES.FREEROAM:
                    if (seasonData == null)
                    {
                        seasonData = new Season();
                    }

                    return seasonData;
                case GameModeManager.GAME_MODES.CUSTOM:
                    if (seasonData == null)
                    {
                        seasonData = new Season();
                    }
                    return seasonData;
                case GameModeManager.GAME_MODES.TIME_ATTACK:
                    if (seasonData == null)
                    {
                        seasonData = new Season();
                    }

                    return seasonData;
                case GameModeManager.GAME_MODES.CAREER:
                    // Career never reads or writes the local field; its season is owned by
                    // CareerManager.
                    return GameModeManager.CareerManager.GetCurrentSeason();
                case GameModeManager.GAME_MODES.DAILY:
                    if (seasonData == null)
                    {
                        seasonData = new Season();
                    }
                    return seasonData;
                case GameModeManager.GAME_MODES.WEEKLY:
                    if (seasonData == null)
                    {
                        seasonData = new Season();
                    }

                    return seasonData;
                default:
					throw new System.Exception("Error: Game Mode does not exist here");
            }
        }
		// In career an assignment throws instead of replacing the season; in other modes null is
		// accepted and works as a clear, since the getter rebuilds on the next read.
		set
		{
            switch (GameModeManager.GameMode)
            {
                case GameModeManager.GAME_MODES.NULL:
					throw new System.Exception("Error: Game Mode is NULL");
                case GameModeManager.GAME_MODES.FREEROAM:
					Debug.LogWarning("Debug: creating rally data in free roam");
                    seasonData = value;
                    break;
                case GameModeManager.GAME_MODES.CUSTOM:
					seasonData = value;
                    break;
                case GameModeManager.GAME_MODES.TIME_ATTACK:
					seasonData = value;
                    break;
                case GameModeManager.GAME_MODES.CAREER:
                    throw new System.Exception("Error: Trying to replace Current Season, bad!");
                case GameModeManager.GAME_MODES.DAILY:
					seasonData = value;
                    break;
                case GameModeManager.GAME_MODES.WEEKLY:
					seasonData = value;
					break;
                default:
					throw new System.Exception("Error: Game Mode does not exist here");
            }
		}
	}

	/// <summary>
	/// Non-career modes other than free roam return the rally at SeasonData.CurrentRallyIndex, so
	/// that index must be inside Rallies; free roam has no rally here and throws.
	/// </summary>
	public RallyData RallyData
	{
        get
        {
            //
            //Return different rally data based on the current game mode
            //
            switch (GameModeManager.GameMode)
            {
                case GameModeManager.GAME_MODES.NULL:
                    throw new System.Exception("Error: Game Mode is NULL");
                case GameModeManager.GAME_MODES.FREEROAM:
                    throw new System.Exception("Error: Wrong Game Mode");
                case GameModeManager.GAME_MODES.CUSTOM:
                    return SeasonData.Rallies[SeasonData.CurrentRallyIndex];
                case GameModeManager.GAME_MODES.TIME_ATTACK:
                    return SeasonData.Rallies[SeasonData.CurrentRallyIndex];
                case GameModeManager.GAME_MODES.CAREER:
                    return GameModeManager.CareerManager.GetRallyDataCurrentSeason();
                case GameModeManager.GAME_MODES.DAILY:
                    return SeasonData.Rallies[SeasonData.CurrentRallyIndex];
                case GameModeManager.GAME_MODES.WEEKLY:
                    return SeasonData.Rallies[SeasonData.CurrentRallyIndex];
                default:
                    throw new System.Exception("Error: Game Mode does not exist here");
            }
        }
        // In career an assignment is only logged and dropped, so the career rally cannot be
        // replaced through this property; the other rally modes overwrite the slot at
        // CurrentRallyIndex.
        set
        {
            switch (GameModeManager.GameMode)
            {
                case GameModeManager.GAME_MODES.NULL:
                    throw new System.Exception("Error: Game Mode is NULL");
                case GameModeManager.GAME_MODES.FREEROAM:
                    throw new System.Exception("Error: Wrong Game Mode");
                case GameModeManager.GAME_MODES.CUSTOM:
                    SeasonData.Rallies[SeasonData.CurrentRallyIndex] = value;
                    break;
                case GameModeManager.GAME_MODES.TIME_ATTACK:
                    SeasonData.Rallies[SeasonData.CurrentRallyIndex] = value;
                    break;
                case GameModeManager.GAME_MODES.CAREER:
                    Debug.LogWarning("Warning: Ignoring attempt to replace Current Season RallyData");
                    break;
                case GameModeManager.GAME_MODES.DAILY:
                    SeasonData.Rallies[SeasonData.CurrentRallyIndex] = value;
                    break;
                case GameModeManager.GAME_MODES.WEEKLY:
                    SeasonData.Rallies[SeasonData.CurrentRallyIndex] = value;
                    break;
                default:
                    throw new System.Exception("Error: Game Mode does not exist here");
            }
        }
    }
    
    /// <summary>
    /// Loads saved state for the given mode; the SeasonData setter used while loading still
    /// switches on GameModeManager.GameMode, so for free roam, custom or weekly that global mode
    /// must not be NULL or career when this runs.
    /// </summary>
    public RallyManager(GameModeManager.GAME_MODES gameMode)
    {
        Debug.Log("Init RallyManager for: " + gameMode.ToString());

        InitRallyData(gameMode);

        Debug.Log("Is rally in progress: " + isRallyInProgress.ToString());
    }
    
    

    public void InitRallyData(GameModeManager.GAME_MODES gameMode, string fileNameModifier = null)
    {
        Debug.Log("Init RallyData for: " + gameMode.ToString());

        switch (gameMode)
        {
            case GameModeManager.GAME_MODES.NULL:
                throw new System.Exception("Error: Game Mode is NULL");
            case GameModeManager.GAME_MODES.FREEROAM:
            // Free roam falls through to custom and reads the same custom-event save file.
            case GameModeManager.GAME_MODES.CUSTOM:

                // The flag reflects only whether the file exists, checked before loading; the
                // loaded season is assigned either way.
                isRallyInProgress = SaveManager.DoesSaveFileExist(SaveManager.customEventSeasonFilePath);

                //Load rally data from a json file or something
                SeasonData = SaveManager.LoadSeasonData(SaveManager.customEventSeasonFilePath);

                Debug.Log("Is season/rally in progress: " + isRallyInProgress.ToString());

                break;

            case GameModeManager.GAME_MODES.WEEKLY:
                isRallyInProgress = SaveManager.DoesSaveFileExist(SaveManager.GetWeeklyFilePath());
                SeasonData = SaveManager.LoadSeasonData(SaveManager.GetWeeklyFilePath());
                
                Debug.Log("Is weekly rally in progress: " + isRallyInProgress.ToString());
                
                break;
            // Time attack, career and daily load nothing here; their season comes from the lazy
            // getter or from CareerManager.
            case GameModeManager.GAME_MODES.TIME_ATTACK:
                break;
            case GameModeManager.GAME_MODES.CAREER:
                break;
            case GameModeManager.GAME_MODES.DAILY:
                break;
            default:
                Debug.Log("error no default mode");
                break;
        }
    }

    /// <summary>
    /// Starts a rally: fills in missing data, reports analytics and reads the AI difficulty setting
    /// for the mode, regenerates the driver list, loads the scene of the stage at CurrentStageIndex
    /// and saves. That index is 0 only for a rally that has not been advanced yet.
    /// </summary>
    public void LoadFirstStage()
	{
        if(RallyData == null && GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            RallyData = GameModeManager.CareerManager.GetRallyDataCurrentSeason();
        }
        
        if(SeasonData == null)
        {
            SeasonData = GameModeManager.GetSeasonDataCurrentGameMode();
        }

        // NORMAL stays in effect for daily, weekly and any other mode without a difficulty branch
        // below.
        DriverSkillTables.AI_Skill aiSkill = DriverSkillTables.AI_Skill.NORMAL;

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            SetLeaderboardStringsForStages();
            AnalyticsManager.ReportCarChoice(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName);
            // Career reports the area of the season's first rally, while custom and time attack
            // report the current rally's area.
            AnalyticsManager.ReportLocation(GameModeManager.GetSeasonDataCurrentGameMode().GetFirstRally().CurrentArea.ToString());
            aiSkill = (DriverSkillTables.AI_Skill)SaveGame.GetInt(SaveConstants.SETTINGS_CAREER_AI_DIFFICULTY, SettingsDefaultValues.CAREER_AI_DIFFICULTY);
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            SetLeaderboardStringsForStages();
            AnalyticsManager.ReportCarChoice(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName);
            AnalyticsManager.ReportLocation(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea.ToString());
            aiSkill = (DriverSkillTables.AI_Skill)SaveGame.GetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY, SettingsDefaultValues.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY);
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.TIME_ATTACK )
		{
            SetLeaderboardStringsForStages();
            AnalyticsManager.ReportCarChoice(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName);
            AnalyticsManager.ReportLocation(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea.ToString());
            // Time attack reads the same difficulty setting as custom rallies.
            aiSkill = (DriverSkillTables.AI_Skill)SaveGame.GetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY, SettingsDefaultValues.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY);
        }
        
		//Check data and re initialize driverlist
		isRallyInProgress = true;
        // Replaces the whole driver list, sized from NUM_AI_DRIVERS, the season's rally count and
        // this rally's StageCount, so earlier standings held in it are gone.
        SeasonData.DriverList = DriverManager.GenerateDrivers(RallyData.NUM_AI_DRIVERS, GameModeManager.GetSeasonDataCurrentGameMode().Rallies.Count, RallyData.StageCount, SeasonData.SelectedCar.name, SeasonData.CarClass, aiSkill);

		//Loading first stage for Rally
		if (RallyData.StageList.Count >= 1 && RallyData.CurrentStageIndex < RallyData.StageList.Count && RallyData.CurrentStageIndex >= 0)
		{
			SceneLoader.LoadLevel(RallyData.StageList[RallyData.CurrentStageIndex].SceneConstant);
            Debug.Log("===================================currentStageIndex: " + RallyData.CurrentStageIndex);
            Debug.Log("===================================StageCount: " + RallyData.StageCount);
            Debug.Log("===================================Loading scene : " + RallyData.StageList[RallyData.CurrentStageIndex].SceneConstant);
		}
		else
		{
			throw new System.Exception("RallyData.CurrentStageIndex is out of bounds in RallyData.StageList");
		}
		
		//Save current RallyData here
		Save();
	}

	/// <summary>
	/// Loads the next stage given the rally data
	/// </summary>
	public void LoadNextStage(bool isLoadingFromMainMenu, bool IncrementStageIndex)
	{
		// isLoadingFromMainMenu skips stat upload and the rally-over branch, so resuming from the
		// menu always loads a stage; IncrementStageIndex decides whether points are scored, the
		// index advanced and the season saved before loading.
		Debug.Log("===================================currentStageIndex: "+RallyData.CurrentStageIndex);
		Debug.Log("===================================(rallyData.StageCount - 1): " + (RallyData.StageCount - 1));

		//Upload stat results for current gamemode and see if player is continuing or not
		if(!isLoadingFromMainMenu)
		{
            UploadStats();
		}
		
		// Uses StageCount rather than StageList.Count; e.g. StageCount 3 with index 2 ends the
		// rally, and the increment inside leaves the index at 2 because IncrementCurrentStageIndex
		// stops at the last entry.
		if(IsOnLastStage() && !isLoadingFromMainMenu)
		{
			//Rally Complete, return to main menu
			if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
			{
				Debug.Log("CAREER: Rally finished, returning to main menu...");
                
				// UpdatePoints runs before the increment so standings are computed for the stage
				// just driven, and Save follows so the file records the advanced index.
				if (IncrementStageIndex)
				{
					Debug.Log("Incrementing stage index...");
					UpdatePoints();
					RallyData.IncrementCurrentStageIndex();
					Save();
				}
				// CareerManager handles what follows the rally; the scene still switches to the
				// main menu below.
				GameModeManager.CareerManager.CheckRallyAndSeasonComplete();
			}
			else
			{
				Debug.Log("NOT CAREER: Rally finished, returning to main menu... NEED TO SHOW THE ANIMATION HERE");
				if (IncrementStageIndex)
				{
					Debug.Log("Incrementing stage index...");
					UpdatePoints();
					RallyData.IncrementCurrentStageIndex();
					Save();
				}
				// Sets the flag that CheckDisplayEndOfRallyAnimation reads once the main menu is
				// shown.
				RallyData.SetRallyComplete();
			}


			SceneLoader.LoadLevel(Scenes.MAIN_MENU);	//Return to main menu
		}
		//Go to next Stage
		else
		{
			if (!isLoadingFromMainMenu)
			{
				Debug.Log("Stage finished, going to next stage...");
			}

			if (IncrementStageIndex)
			{
				Debug.Log("Incrementing stage index...");
				UpdatePoints();
				RallyData.IncrementCurrentStageIndex();
				Save();
			}
			else
			{
                // When the index is not advanced, the driver list is run through
                // ResetPropertiesForNewRally instead of being scored.
                GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.ResetPropertiesForNewRally(GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
			}

            Debug.Log("-------------------Going to Stage w/ scene constant: " + RallyData.StageList[RallyData.CurrentStageIndex].SceneConstant);
            // Both this and the log above read the same stage; an empty StageList already throws
            // on the indexer above before GetCurrentStage could return null.
            SceneLoader.LoadLevel(RallyData.GetCurrentStage().SceneConstant);
		}

		
	}
	/// <summary>
	/// Career builds strings for the whole season through CareerManager; other modes rebuild only
	/// the current rally's stages, using the season's selected car and class.
	/// </summary>
	public void SetLeaderboardStringsForStages()
    {
		if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
			GameModeManager.CareerManager.GenerateLeaderboardStringsForCurrentSeason();
        }
		else
        {
			GameModeManager.GetRallyDataCurrentGameMode().SetLeaderboardStrings();
        }
    }

	public void UpdatePoints()
	{
		// The last argument marks the final stage: with 3 stages, index 2 passes true and 0 or 1
		// pass false. StageList.Count matches StageCount once SetStageCount has run, and this must
		// run before the index advances.
		if(RallyData.CurrentStageIndex == (RallyData.StageList.Count-1))
		{
            GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.CalculateRallyStandings(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList, true);
        }
		else
        {
            GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.CalculateRallyStandings(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList, false);
        }
	}

    /// <summary>
    /// Adds the current stage's distance to the car's odometer stat in every mode, free roam
    /// included, then updates results and event or podium stats per mode.
    /// </summary>
    public void UploadStats()
    {
        // Distance is multiplied by 1000 and truncated to int; e.g. 12.345 becomes 12345.
        int distanceFoot = (int)(GameModeManager.GetSeasonDataCurrentGameMode().Rallies[GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex].GetCurrentStage().Distance * 1000);
        // Car stats are fetched again so the stat identifiers used below belong to the currently
        // selected car.
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats = CarManager.GetCarStatsForCar(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar);
        Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsOdometer, distanceFoot);
        // Computed once for all modes, but only custom and career read it.
        bool didPlayerPodium = GameModeManager.GetSeasonDataCurrentGameMode().DidPlayerPodiumCurrentStage();
        switch (GameModeManager.GameMode)
        {
            case GameModeManager.GAME_MODES.CUSTOM:
                GameEntryPoint.StageResults.UpdateStageResults();
                Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsEvents, 1);
                if (didPlayerPodium)
                {
                    Debug.Log("------------------------------------------------PODIUM------------------------------------------------");
                    Debug.Log("------------------------------------------------PODIUM------------------------------------------------");
                    Debug.Log("------------------------------------------------PODIUM------------------------------------------------");
                    Debug.Log("------------------------------------------------PODIUM------------------------------------------------");
                    Debug.Log("------------------------------------------------PODIUM------------------------------------------------");
                    Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsPodiums, 1);
                }
                    
                break;

            case GameModeManager.GAME_MODES.CAREER:
                GameEntryPoint.StageResults.UpdateStageResults();
                Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsEvents, 1);
                if (didPlayerPodium)
                    Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsPodiums, 1);
                break;

            // Time attack hides the results panel and counts the event with no podium check.
            case GameModeManager.GAME_MODES.TIME_ATTACK:
                GameEntryPoint.StageResults.HideStageResults();
                Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsEvents, 1);
                break;

            case GameModeManager.GAME_MODES.DAILY:
                GameEntryPoint.StageResults.UpdateDailyChallengeResults();
                Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsEvents, 1);
                break;

            case GameModeManager.GAME_MODES.WEEKLY:
				Debug.LogWarning("UpdateStageResults here, may need to change this");
                GameEntryPoint.StageResults.UpdateStageResults();
                Platform.Get().IncrementStat(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carStats.StatsEvents, 1);
                break;

            // Free roam only gets the odometer increment made above the switch.
            case GameModeManager.GAME_MODES.FREEROAM:
                break;

            default:
                Debug.LogError("unknown gamemode");
                break;
        }
    }

	//Set times for each driver and stuff
	public void OnStageStart()
	{
        // Prepares driver properties for the stage at CurrentStageIndex, the same index
        // OnStageOver and CalculateDriverTimes later use.
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.SetStartingProperties(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
    }

	// sets the times of the player and the Ai, set the skills of the Ai, set the rank of the Ai
	public void OnStageOver()
	{
		// Notifies the replay manager first; only custom and career then compute driver times
		// before showing results, and a mode with no case, such as NULL, gets only this
		// notification.
		ReplayManager.Instance().NotifyEventEnded(true);
        switch (GameModeManager.GameMode)
            {
                case GameModeManager.GAME_MODES.CUSTOM:
					CalculateDriverTimes();
                    GameEntryPoint.StageResults.UpdateStageResults();
                    break;
                case GameModeManager.GAME_MODES.CAREER:
					CalculateDriverTimes();
                    GameEntryPoint.StageResults.UpdateStageResults();
                    break;
                case GameModeManager.GAME_MODES.TIME_ATTACK:
                    GameEntryPoint.StageResults.HideStageResults();
                    break;
                case GameModeManager.GAME_MODES.FREEROAM:
                    break;
                case GameModeManager.GAME_MODES.DAILY:
                    GameEntryPoint.StageResults.UpdateDailyChallengeResults();
                    break;
                case GameModeManager.GAME_MODES.WEEKLY:
                    GameEntryPoint.StageResults.HideStageResults();
                    break;
            }
        
	}

	/// <summary>
	/// A StageCount of 0 gives -1, which no valid index matches, so the rally never counts as
	/// finished.
	/// </summary>
	private bool IsOnLastStage()
	{
		return RallyData.CurrentStageIndex == (RallyData.StageCount - 1);
	}

	//Sets Player, AI time for the current stage, inits time gap and stage rank between all drivers
	private void CalculateDriverTimes()
	{
        // Order matters: rank needs both the player's and the AI times for this stage, and gaps
        // are worked out after ranking. Each DriverManager call returns the list that the next one
        // reads. The timer value is in seconds.
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.SetPlayerStageTime(GameEntryPoint.EventManager.stageTimerManager.GetStageTimeSeconds(), RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.GenerateAI_StageTimes(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.CalculateStageRank(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.CalculateStageTimeGaps(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
    }

    /// <summary>
    /// Passes CurrentStageIndex to DriverManager.ResetStageData and stores the returned list back
    /// on the current season.
    /// </summary>
    public void ResetDriverData()
    {
        GameModeManager.GetSeasonDataCurrentGameMode().DriverList = DriverManager.ResetStageData(RallyData.CurrentStageIndex, GameModeManager.GetSeasonDataCurrentGameMode().DriverList);
    }


    /// <summary>
    /// Replaces the current rally with a fresh one, deletes the custom-event save file and drops
    /// the local season, so the next SeasonData read builds an empty Season. In career the
    /// SeasonData setter throws, so this only completes in other modes.
    /// </summary>
    public void ResetCustomEvent()
    {
        RallyData = new RallyData();
        
        //Delete local save file
        SaveManager.DeleteSaveFile(SaveManager.customEventSeasonFilePath);
        isRallyInProgress = false;
        ClearSeasonData();
    }

    public void ClearSeasonData()
    {
        SeasonData = null;
    }

    /// <summary>
    /// Resets the rally data and clears the save file
    /// </summary>
    public void ResetCustomEventRallyData()
	{
		// Unlike ResetCustomEvent, keeps the season object, so its other rallies and driver list
		// stay in memory.
		RallyData = new RallyData();
		
		//Delete local save file
		SaveManager.DeleteSaveFile(SaveManager.customEventSeasonFilePath);
		isRallyInProgress = false;
	}

	/// <summary>
	/// Rally data is kept when a rally is in progress or the mode is custom or career; e.g. time
	/// attack with no rally in progress is reset, which also deletes the custom-event save file.
	/// </summary>
	public void OnApplicationQuit()
	{
		if(isRallyInProgress == true || GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM || GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
		{
			Debug.Log("OnQuit: Not Saving RallyData in rally manager for Custom event and Career. Only saving RallyData when a stage is over");
		}
		else
		{
			Debug.Log("OnQuit: Deleting RallyData in rally manager for other game modes");
			ResetCustomEventRallyData();
		}
	}

	/// <summary>
	/// Saves season data for the current game mode
	/// </summary>
	public void Save()
	{
		// Custom writes to the custom-event file, weekly to the weekly path and career hands off
		// to CareerManager; time attack and daily persist nothing, and NULL or free roam throw.
		switch (GameModeManager.GameMode)
		{
			case GameModeManager.GAME_MODES.NULL:
				throw new System.Exception("Error: Game Mode is NULL");
			case GameModeManager.GAME_MODES.FREEROAM :
				throw new System.Exception("Error: Wrong Game Mode");
			case GameModeManager.GAME_MODES.CUSTOM :
				Debug.Log("Saving SeasonData from RallyManager.");
				SaveManager.SaveSeasonData(SeasonData, SaveManager.customEventSeasonFilePath);
				break;
			case GameModeManager.GAME_MODES.CAREER :
				Debug.Log("Saving Career Data from RallyManager.");
				GameModeManager.CareerManager.Save();
				break;
			case GameModeManager.GAME_MODES.WEEKLY:
				Debug.Log("Saving WEEKLY from RallyManager.");
                SaveManager.SaveWeeklyData(SeasonData, SaveManager.GetWeeklyFilePath());
				break;
			case GameModeManager.GAME_MODES.TIME_ATTACK:
				break;
			case GameModeManager.GAME_MODES.DAILY:
				break;
			default:
				Debug.Log("error no default mode");
				break;
		}
	}
}
