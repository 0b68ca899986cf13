using System.Collections.Generic;
using System.Linq;

/// <summary>
///     Holds information about a particular AI driver.  This is an entity object and should contain no logic. This is
///     fully compatible with our save/load method
/// </summary>
[System.Serializable]
public class Driver
{
    #region Rally Data
    /// <summary>
    /// The player is found through this flag rather than by Name.
    /// </summary>
    public bool isPlayer;
    public string Name;
    public string CarName;
    public string Country;
    public int OverallSeasonStanding;
    public int SeasonPoints;
    /// <summary>
    /// Not saved. It is cleared at every stage start and becomes permanent only when
    /// CalculateRallyStandings copies it into hasRetired.
    /// </summary>
    [System.NonSerialized]
    public bool hasRetiredThisStage;
    public bool hasRetired;

    public float MinDeviation;
    public float MaxDeviation;
    public float WetPercentage;
    public float NightPercentage;
    public float DamageProbability;
    public float PunctureProbability;
    /// <summary>
    /// Snapshot of PerformanceCondition taken at stage start, so ResetStageData can restore it when
    /// a stage is rerun.
    /// </summary>
    [System.NonSerialized]
    public float PerformanceConditionAtStageStart;
    /// <summary>
    /// Kept between 0 and 1 by GenerateStageTime. If it reaches 0 after a damage event, the driver
    /// retires.
    /// </summary>
    public float PerformanceCondition;

    public List<DriverRallyResults> RallyResults;
    #endregion

    #region Stage Data
    [System.NonSerialized]
    public string StageNotes;
    #endregion
    /// <summary>
    /// One results slot per rally is created up front, each with StageCount zeroed stages, so later
    /// code writes by index and never adds.
    /// </summary>
    public Driver(DriverSkillTables.AI_Skill aI_Skill, bool isPlayer, string Name, string Country, string CarName, int RallyCount, int StageCount) {
        this.isPlayer = isPlayer;
        this.Name = Name;
        this.CarName = CarName;
        this.Country = Country;
        // -1 means no season standing has been calculated yet.
        OverallSeasonStanding = -1;
        SeasonPoints = 0;
        ResetPropertiesForNewRally();
        RallyResults = new List<DriverRallyResults>();
        for (int i = 0; i < RallyCount; i++) {
            RallyResults.Add(new DriverRallyResults(StageCount));
        }
        
        DriverSkillTables.GetSkills( aI_Skill, out MinDeviation, out MaxDeviation, out WetPercentage, out NightPercentage, out DamageProbability, out PunctureProbability);
    }

    /// <summary>
    /// Indexes by the current rally of the game mode, so RallyCount must cover every rally index
    /// the season reaches.
    /// </summary>
    public DriverRallyResults GetResultsForCurrentRally() {
        return RallyResults[GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex];
    }

    /// <summary>
    ///  Used to calculate the need for repair, or other compound type properties.
    /// </summary>
    public void SetPropertiesForStageStart() {
        hasRetiredThisStage = false;
        PerformanceConditionAtStageStart = PerformanceCondition;
    }

    /// <summary>
    /// Each rally starts at full condition (1), and retirement does not carry over from the
    /// previous rally.
    /// </summary>
    public void ResetPropertiesForNewRally() {
        hasRetired = hasRetiredThisStage = false;
        PerformanceCondition = PerformanceConditionAtStageStart = 1f;
    }
}

/// <summary>
///     Stats that occur during a rally for an individual driver.  Mostly used to house some reporting on stage times
/// </summary>
[System.Serializable]
public class DriverRallyResults
{
    /// <summary>
    /// -1 means no time has been set yet and 99 means retired; GetRallyStandingsFormatted reads
    /// both values.
    /// </summary>
    public int OverallRallyStanding;
    public int RallyPoints;
    public List<int> StageRanks;
    public List<float> StageTimes;
    public List<float> StageTimesGap;

    public DriverRallyResults(int StageCount)
    {
        OverallRallyStanding = -1;
        RallyPoints = 0;
        StageRanks = new List<int>();
        StageTimes = new List<float>();
        StageTimesGap = new List<float>();
        // The lists are prefilled with zeros so per-stage writes by index work. A zero time counts
        // as a stage not yet run.
        for (int i = 0; i < StageCount; i++)
        {
            StageTimes.Add(0);
            StageTimesGap.Add(0);
            StageRanks.Add(0);
        }
    }

    /// <summary>
    /// Sum of all stage times so far. Stages not yet run add 0, and a retired stage adds
    /// StageTimerManager.DNF_TIME.
    /// </summary>
    public float GetTotalRallyTime()
    {
        return StageTimes.Sum();
    }
}
