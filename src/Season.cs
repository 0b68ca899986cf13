using System.Collections.Generic;
using UnityEngine;

//
// Not actually a season as such, but a contract with a specific driver & car combo.
// Nevertheless, this is where the data for a single RTR or ARcade contract is stored.
//
[System.Serializable]
public class Season
{
    #region Variables

    public Season.STATUS Status;
    public Car.CarClass CarClass;
    public int CurrentRallyIndex;
    public int NumberOfRallies;
    public int NumberOfStagesPerRally;
    public int Year;
    public int OverallStandingPlayer;
    public int StageWins; // Total number of stage wins across seasons
    public int InitialRestarts; // How many restarts will be given at the start of the season
    public int RestartsRemaining; // How many restarts are left
    public string BonusSaveConstant;

    public List<RallyData> Rallies;
    public List<Driver> DriverList;
    public Car SelectedCar;

    #region Enums

    public enum STATUS
    {
        LOCKED,
        UNLOCKED,
        IN_PROGRESS,
        COMPLETED
    }

    #endregion Enums

    #endregion Variables

    #region Functions

    /// <summary>
    /// Career seasons skip rally generation here, and GetFirstRally builds their rallies on first
    /// use. Other seasons get their rallies at once.
    /// </summary>
    public Season(int Year, Car.CarClass CarClass, int NumberOfRallies, int NumberOfStagesPerRally, 
        int InitialRestarts, string BonusSaveConstant, bool isCareerSeason, Season.STATUS Status = Season.STATUS.LOCKED)
    {
        this.Year = Year;
        this.CarClass = CarClass;
        this.NumberOfRallies = NumberOfRallies;
        this.NumberOfStagesPerRally = NumberOfStagesPerRally;
        // Both restart counts start equal, so a fresh season shows 100% restarts left.
        this.InitialRestarts = RestartsRemaining = InitialRestarts;
        this.BonusSaveConstant = BonusSaveConstant;
        this.Status = Status;

        // Stays at 0 until a season is started
        CurrentRallyIndex = OverallStandingPlayer = StageWins = 0;

        ResetValues();
        // Don't initialise ralies if not needed (only needed for RTR & ARcade)
        if (!isCareerSeason)
        {
            GenerateRalliesForAllAreas(); 
        }
    }
    public Season(bool isCareerSeason = false)
    {
        Year = 0;
        CarClass = Car.CarClass.GROUP_2;
        InitialRestarts = RestartsRemaining = InitialRestarts = 0;
        Status = Season.STATUS.LOCKED;

        // Stays at 0 until a season is started
        CurrentRallyIndex = OverallStandingPlayer = StageWins = 0;

        // Must run before GenerateEmptyRally, which adds to the Rallies list created here.
        ResetValues();
        // With zero counts, GetNumberOfStagesInSeason takes its size from Rallies whenever the
        // empty rally exists.
        NumberOfRallies = NumberOfStagesPerRally = 0;
        // Don't initialise ralies if not needed (only needed for RTR & ARcade)
        if (!isCareerSeason)
        {
            GenerateEmptyRally();
        }
    }

    private void ResetValues()
    {
        DriverList = new List<Driver>();
        Rallies = new List<RallyData>();
        SelectedCar = null;
    }

    public void ResetValuesForStaringNewSeason()
    {
        // Rallies, drivers and car are kept; only the counters go back to their start values.
        CurrentRallyIndex = OverallStandingPlayer = StageWins = 0;
        RestartsRemaining = InitialRestarts;
    }

    /// <summary>
    /// Clears the lists and SelectedCar, but Year, RestartsRemaining and OverallStandingPlayer stay
    /// for later reads.
    /// </summary>
    public void MarkSeasonAsComplete()
    {
        // Release memory ASAP
        ResetValues();

        Status = Season.STATUS.COMPLETED;
    }

    public void ResetInProgressSeason()
    {
        // Unlike ResetValuesForStaringNewSeason, this also drops rallies, drivers and car, so
        // GetFirstRally regenerates the rallies next time.
        RestartsRemaining = InitialRestarts;
        CurrentRallyIndex = OverallStandingPlayer = StageWins = 0;
        ResetValues();
    }

    private void GenerateEmptyRally()
    {
        // We just need a default value
        Rallies.Add(new RallyData());
    }

    private void GenerateRalliesForAllAreas()
    {
        Rallies = new List<RallyData>();
        List<AreaManager.Areas> ChosenAreas = new List<AreaManager.Areas>();

        // Needs at least NumberOfRallies areas back, or the indexing below fails.
        ChosenAreas = AreaManager.GetRandomAreaList(NumberOfRallies);

        // Create region data that stores scenes etc. for a rally
        // Store it in a list of regions, with a length equal to the season's rally count 
        for (int i = 0; i < NumberOfRallies; i++)
        {
            Rallies.Add(new RallyData());
            Rallies[i].CurrentArea = ChosenAreas[i];
            Rallies[i].SetStageCount(NumberOfStagesPerRally); 
        }

        // Only the rally order changes; each rally keeps the area and stage count set above.
        Rallies.Shuffle<RallyData>(); // Call shuffle extension on our array

        // Generate stage data for all rallies
        for(int i = 0; i < NumberOfRallies; i++)
        {
            // The returned object replaces the list entry.
            Rallies[i] = StageGenerator.GenerateRallyData(Rallies[i]);
        }
    }

    #region Overall standing functions

    public void RefreshRallyAndOverallStandings()
    {
        RefreshDriverOverallStandings();
    }

    private void RefreshDriverOverallStandings()
    {
        // Update overall standings for the season
        DriverList = DriverManager.CalculateOverallSeasonStandings(DriverList);
        GameModeManager.CareerManager.Save();
    }

    #endregion Overall standing functions

    public void IncrementCurrentRallyIndex()
    {
        CurrentRallyIndex++;
        // After the final rally the index stays on the last rally, so Rallies[CurrentRallyIndex]
        // stays in range.
        CurrentRallyIndex = Mathf.Clamp(CurrentRallyIndex, 0, (Rallies.Count - 1));

        // Reset stress and tire condition after every rally/challenge
        SelectedCar.performancePartsCondition.ResetToDefaultValues();
    }

    public void DecrementRestarts()
    {
        RestartsRemaining--;
        // Never drops below 0 or exceeds InitialRestarts.
        RestartsRemaining = Mathf.Clamp(RestartsRemaining, 0, InitialRestarts);
        if (RestartsRemaining == 0)
        {
            Debug.Log("No restarts remaining, do something here");
        }
        GameModeManager.CareerManager.Save();
    }

    public int GetRestartsLeftPercentage()
    {
        // Example: 2 left of 5 gives 40.
        return (int)((RestartsRemaining / (float)InitialRestarts) * 100);
    }

    public int GetNumberOfStagesInSeason()
    {
        if (Rallies.Count == 0)
        {
            return NumberOfStagesPerRally * NumberOfRallies;
        }

        // Assumes every rally has as many stages as the first. For example, 4 stages and 6 rallies
        // give 24.
        return Rallies[0].StageList.Count * Rallies.Count; 
    }

    public RallyData GetFirstRally()
    {
        if (Rallies == null || Rallies.Count == 0)
        {
            GenerateRalliesForAllAreas();
        }

        return Rallies[0];
    }

    // How many stage wins were achieved in the rally as a percentage. Useful for post-race animation
    public int GetRallyStageWinsPercentage()
    {
        // Divides the current rally's wins by that rally's stages. For example, 3 wins of 4 stages
        // give 75.
        return Mathf.Clamp((int)((GetStageWinsForCurrentRally() / (float)Rallies[CurrentRallyIndex].StageCount) * 100), 0, 100);
    }

    // How many stage wins were achieved in the season. 
    public int GetSeasonStageWinsPercentage()
    {
        return Mathf.Clamp((int)((StageWins / (float)GetNumberOfStagesInSeason()) * 100), 0, 100);
    }

    public int GetTotalRestartsPercentage()
    {
        return Mathf.Clamp((int)((RestartsRemaining / (float)InitialRestarts) * 100), 0, 100);
    }

    public string GetFormattedOverallPlayerStanding()
    {
        // 0 or less means not yet ranked, and is shown as a dash.
        if (OverallStandingPlayer <= 0)
        {
            return "-";
        }
        else
        {
            return OverallStandingPlayer.ToString();
        }
    }

    public int GetStageWinsForCurrentRally()
    {
        int Total = 0;

        foreach (Driver D in DriverList)
        {
            if (D.isPlayer)
            {
                // Have to use the stage ranks, since the array is only compiled at the end of the rally.
                for (int i = 0; i < D.RallyResults[CurrentRallyIndex].StageRanks.Count; i++)
                {
                    // A stage rank of 1 counts as a stage win, and every driver flagged as player
                    // adds to the total.
                    if (D.RallyResults[CurrentRallyIndex].StageRanks[i] == 1)
                    {
                        Total++;
                    }
                }
            }
        }
        return Total;
    }

    public bool DidPlayerPodiumCurrentStage()
    {
        foreach (Driver D in DriverList)
        {
            if (D.isPlayer)
            {
                // Reads the first player driver only; ranks 1 to 3 count as a podium.
                return (D.RallyResults[CurrentRallyIndex].StageRanks[Rallies[CurrentRallyIndex].CurrentStageIndex] <= 3);
            }
        }
        return false;
    }

    public bool IsCurrentStageLastStage()
    {
        // Stage indexes are zero-based, so the last one is StageCount - 1.
        return Rallies[CurrentRallyIndex].CurrentStageIndex == Rallies[CurrentRallyIndex].StageCount - 1;
    }

    public bool isBonusUnlocked()
    {
        // Unlocked only when the stored value is exactly 1; missing keys read as 0.
        return SaveGame.GetInt(BonusSaveConstant, 0) == 1;
    }

    #endregion Functions
}
