using I2.Loc;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Static helpers that take a rally's driver list through a stage: generating AI times, ranking,
/// computing gaps and updating standings. Most of them mutate the given list in place and return
/// it.
/// </summary>
public class DriverManager {
    /// <summary>
    ///     Generated Drivers that change up our car choice and pace
    /// </summary>
    /// <param name="numDrivers"> The Number of AI Drivers you want to generate. Do not include Player Driver Character</param>
    /// <param name="RallyCount">Number of Rallies to initiate</param>
    /// <param name="StageCount">Number of Total Stages</param>
    /// <param name="PlayerCarName">Full Name of the Car</param>
    /// <param name="CarClass"> To Generate an Opposing Car, we need the class</param>
    /// <returns>A List of Generated Drivers</returns>
    public static List<Driver> GenerateDrivers(int numDrivers, int RallyCount, int StageCount, string PlayerCarName, Car.CarClass CarClass, DriverSkillTables.AI_Skill aI_Skill) {
        List<Driver> DriverList = new List<Driver>();
        // The player is always at index 0 and gets the PLAYER profile, which zeroes every
        // deviation and damage chance.
        DriverList.Add(new Driver(DriverSkillTables.AI_Skill.PLAYER, true, "you", CountryCodes.GetPlayerCountry(), PlayerCarName,
            RallyCount, StageCount));

        AiDriverProfiles.Init();

        List<AiDriverProfiles.Ai_Driver> aiDriverProfiles = new List<AiDriverProfiles.Ai_Driver>();
        //get a list of random unique AI drivers
        aiDriverProfiles = AiDriverProfiles.GetRandomDrivers(numDrivers, CarClass);

        if (aiDriverProfiles == null) {
            throw new Exception("aiDriverProfiles is null");
        }

        if (aiDriverProfiles.Count != numDrivers) {
            throw new Exception("aiDriverProfiles undersized");
        }

        AiDriverProfiles.Ai_Driver driver;
        AiDriverProfiles.Ai_CarInClasses[] carsUserCanDrive;
        int carListIndex = 0;

        for (int i = 1; i < numDrivers; i++) {
            carListIndex = 0;
            driver = aiDriverProfiles[i - 1];
            carsUserCanDrive = driver.carAndClasses;
            // Each profile must own a car in CarClass. If none matches, carListIndex runs past the
            // array and the lookup below throws.
            foreach (AiDriverProfiles.Ai_CarInClasses carInClass in carsUserCanDrive) {

                if (carsUserCanDrive[carListIndex].carClass == CarClass) {
                    //we have found the correct car, exit foreach loop, so carListIndex remains the correct value 
                    break;
                }
                carListIndex++;
            }

            // Every AI driver shares the aI_Skill tier passed in by the caller.
            DriverList.Add(new Driver(aI_Skill, false, driver.name, driver.countryName,
            driver.carAndClasses[carListIndex].carName, RallyCount, StageCount));
        }

        return DriverList;
    }

    /// <summary>
    ///     This is a simple mechanism to set the player's time once the stage is complete.  the GetTime method is called
    ///     passing in a zero time, which will send back the least amount of time this can take to complete.  the player time
    ///     passed into the method is used by the stage timer to set the 'pause-time' of the stage.  we are just using it here
    ///     to combine to use a single method
    /// </summary>
    /// <param name="PlayerTime">Player Stage Time</param>
    /// <param name="currentStageIndex">the stage they just completed</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> SetPlayerStageTime(float PlayerTime, int currentStageIndex, List<Driver> DriverList) {
        // Only the player's slot is written here; AI times come from GenerateAI_StageTimes.
        foreach (Driver Driver in DriverList) {
            if (Driver.isPlayer == true) {
                Driver.GetResultsForCurrentRally().StageTimes[currentStageIndex] = PlayerTime;
            }
        }
        return DriverList;
    }

    /// <summary>
    ///     Calculates and sets the current ranking of the Drivers in this Rally. Call this only after we have set the
    ///     current stage on the Driver List.  This function runs even when we are not awarding points.  The service
    ///     park screen, calls this function repeatedly to get our current ranking updated, however we don't award points
    ///     during that portion.  Please be aware, you can not call this function twice in one stage, this will erase the
    ///     points awarded in the first calculation.  Call this maximum 2 times per stage.
    /// </summary>
    /// <param name="currentStageIndex">Only used for Arudinno and reporting</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> CalculateRallyStandings(int currentStageIndex, List<Driver> DriverList, bool AddRallyPoints) {

        // OrderBy is stable, so drivers with equal totals keep their list order.
        var DriverListSortedByRallyTime = DriverList.OrderBy(x => x.GetResultsForCurrentRally().GetTotalRallyTime()).ToList();

        //Set Overall Rally Rankings
        foreach (Driver Driver in DriverList) {
            // This makes the stage retirement permanent. It must run after the stage times are
            // generated and before SetPropertiesForStageStart clears the flag for the next stage.
            if (Driver.hasRetiredThisStage == true) {
                Driver.hasRetired = true;
            }

            // A zero total means no stage of this rally has been timed yet.
            if (Driver.GetResultsForCurrentRally().GetTotalRallyTime() <= 0) {
                Driver.GetResultsForCurrentRally().OverallRallyStanding = -1;
            } else {
                if (Driver.hasRetired == false) {
                    // Position in the time-sorted list is 1-based. Retired drivers get 99 in the
                    // else branch instead.
                    Driver.GetResultsForCurrentRally().OverallRallyStanding = DriverListSortedByRallyTime.IndexOf(Driver) + 1;
                } else {
                    Driver.GetResultsForCurrentRally().OverallRallyStanding = 99;
                }
            }
            // RallyPoints is overwritten, but SeasonPoints is added to. Every call with
            // AddRallyPoints true therefore adds this rally's points to the season again.
            if (AddRallyPoints == true && Driver.hasRetired == false) {
                // The index is the driver's 0-based place by total time, counting retired drivers
                // too. The table has ten entries, so a non-retired driver sorted 11th or lower
                // makes this lookup throw.
                Driver.GetResultsForCurrentRally().RallyPoints = RallyChampionshipPoints[DriverListSortedByRallyTime.IndexOf(Driver)];
                Driver.SeasonPoints += Driver.GetResultsForCurrentRally().RallyPoints;
            }
        }

        return DriverList;
    }

    /// <summary>
    /// Points by 0-based finishing position: 1st gets 25, 2nd 18, and so on down to 10th with 1.
    /// </summary>
    public static int[] RallyChampionshipPoints = { 25, 18, 15, 12, 10, 8, 6, 4, 2, 1 };

    /// <summary>
    ///     Because we may have reason to sort our driver list later on, we loop through and call a function to format our
    ///     rally standings
    /// </summary>
    /// <param name="TheDriver">Driver of Interest</param>
    /// <returns>Formatted String of Rally Standings</returns>
    public static string GetRallyStandingsFormatted(Driver TheDriver) {
        string OutputString = "";
        foreach (DriverRallyResults Rally in TheDriver.RallyResults) {
            // 99 prints as "-", while -1 and 0 print as "---". For example, standings 3, 99 and -1
            // give " 3 / - / --- ".
            if (Rally.OverallRallyStanding != -1 && Rally.OverallRallyStanding != 0 && Rally.OverallRallyStanding != 99) {
                OutputString += " " + Rally.OverallRallyStanding;
            } else if (Rally.OverallRallyStanding == 99) {
                OutputString += " -";
            } else {
                OutputString += " ---";
            }

            OutputString += " /";
        }

        // Only the final slash is removed; the space before it stays.
        OutputString = OutputString.TrimEnd('/');

        return OutputString;
    }

    /// <summary>
    ///   Quick method to check the player ranking of the stage they have just completed.  It looks for the 'isPlayer' in
    ///   the Driver List even though it is sorted.  This is to avoid duplicate names
    /// </summary>
    /// <param name="currentStageIndex"> Stage to Get</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns></returns>
    public static int GetPlayerCurrentStageRank(int currentStageIndex, List<Driver> DriverList) {
        foreach (Driver Driver in DriverList) {
            if (Driver.isPlayer == true) {
                return Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex];
            }
        }
        Debug.LogWarning("Error: Can't find current stage rank for player");
        // -999 is returned when no driver has isPlayer set.
        return -999;
    }

    /// <summary>
    ///   Quick method to check the player's overall rally ranking.  It looks for the 'isPlayer' in
    ///   the Driver List even though it is sorted.  This is to avoid duplicate names
    /// </summary>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns></returns>
    public static int GetPlayerRallyOverallRank(List<Driver> DriverList) {
        foreach (Driver Driver in DriverList) {
            if (Driver.isPlayer == true) {
                return Driver.GetResultsForCurrentRally().OverallRallyStanding;
            }
        }
        Debug.LogWarning("Error: Can't find player rank");
        return -999;
    }


    /// <summary>
    ///    This function sorts the driver list AFTER we have added rally points.  It does sort the driver list back to its original state
    ///    but ensures that the points per driver are still correct.  It also sets the player's rally rank on their career data
    /// </summary>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> CalculateOverallSeasonStandings(List<Driver> DriverList) {
        List<DriverSeasonStandings> DriverIndexToPointsList = new List<DriverSeasonStandings>();

        //Create the object for sorting
        for (int i = 0; i < DriverList.Count; i++) {
            // Each entry keeps the driver's original list index, so the order can be restored
            // after sorting by points.
            DriverIndexToPointsList.Add(new DriverSeasonStandings(i, 0, 0));
        }

        //Tally points
        int LoopIndex = 0;
        foreach (Driver Driver in DriverList) {
            foreach (DriverRallyResults Rally in Driver.RallyResults) {
                // Points are summed over every rally's RallyPoints rather than read from
                // SeasonPoints.
                DriverIndexToPointsList[LoopIndex].SumOfRallyPoints += Rally.RallyPoints;
            }
            LoopIndex++;
        }

        //Sort the list while keeping the index to point correct
        DriverIndexToPointsList.Sort(DriverSeasonStandings.SortByScore);

        //determine the OverallSeason Standing based off of points
        for (int i = 0; i < DriverIndexToPointsList.Count; i++) {
            // This standing is 0-based; the player's career value adds 1.
            DriverIndexToPointsList[i].OverallSeasonStanding = i;
        }

        //Sort the list back to its original positions
        DriverIndexToPointsList.Sort(DriverSeasonStandings.SortByIndex);


        //Update our drivers and our player
        for (int i = 0; i < DriverList.Count; i++) {
            DriverList[i].OverallSeasonStanding = DriverIndexToPointsList[i].OverallSeasonStanding;
            if (DriverList[i].isPlayer == true) {
                GameModeManager.CareerManager.GetCurrentSeason().OverallStandingPlayer = DriverList[i].OverallSeasonStanding + 1;
            }
        }

        return DriverList;
    }

    /// <summary>
    ///    Calls a function to bet New Damage Events, then loops through the Driver List and fakes the stage time for AI drivers
    /// </summary>
    /// <param name="currentStageIndex">Stage we are gerenating for AI Drivers</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> GenerateAI_StageTimes(int currentStageIndex, List<Driver> DriverList) {

        Debug.Log("*************Generating AI StageTimes for drivers******************");
        if (DriverList.Count == 0) {
            throw new Exception("driver list is empty");
        }

        // Rebuilt every stage so GetRandomMechanical always has entries.
        DamageEvents.Init();
        foreach (Driver Driver in DriverList) {
            if (Driver.isPlayer == false) {
                // Player times are left alone here; SetPlayerStageTime sets them.
                Driver.GetResultsForCurrentRally().StageTimes[currentStageIndex] = GenerateStageTime(currentStageIndex, Driver, GameEntryPoint.EventManager.isStageForward());
            }
        }
        return DriverList;
    }

    /// <summary>
    ///     Calculate the stage time gap between the leader and the driver.  Leader has a time gap of zero
    /// </summary>
    /// <param name="currentStageIndex">Stage to compare</param>
    /// <param name="DriverList">Driver List</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> CalculateStageTimeGaps(int currentStageIndex, List<Driver> DriverList) {

        // The leader is whichever driver has stage rank 1, so CalculateStageRank must run first.
        // If no driver has rank 1, every gap equals that driver's raw time.
        float StageWinningTime = 0;
        foreach (Driver Driver in DriverList) {
            if (Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex] == 1) {
                StageWinningTime = Driver.GetResultsForCurrentRally().StageTimes[currentStageIndex];
            }
        }

        foreach (Driver Driver in DriverList) {
            try {
                // For example, a leader on 300 s and a driver on 312.5 s give a gap of 12.5 s.
                Driver.GetResultsForCurrentRally().StageTimesGap[currentStageIndex] = Driver.GetResultsForCurrentRally().StageTimes[currentStageIndex] - StageWinningTime;
            } catch (Exception) {
                throw new Exception("Bad times");
            }
        }

        return DriverList;
    }

    /// <summary>
    ///     Update the Stage Ranking of all drivers after they complete their stage
    /// </summary>
    /// <param name="currentStageIndex">Stage to Update</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> CalculateStageRank(int currentStageIndex, List<Driver> DriverList) {

        // The sort is stable, so drivers with equal stage times keep list order and get distinct
        // consecutive ranks.
        var DriverListSortedByStageTime = DriverList.OrderBy(x => x.GetResultsForCurrentRally().StageTimes[currentStageIndex]).ToList();

        foreach (Driver Driver in DriverList) {
            Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex] = DriverListSortedByStageTime.IndexOf(Driver) + 1;

            if (Driver.isPlayer == true) {
                if (Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex] == 1) {
                    // Stage wins are counted only in CAREER and CUSTOM modes. Running this twice
                    // for one stage counts the win twice.
                    if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER || GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM) {

                        GameModeManager.GetSeasonDataCurrentGameMode().StageWins += 1;
                    }
                }
            }
        }
        return DriverList;
    }

    /// <summary>
    ///     Driver List is sorted but has duplicate names. This function sets all the defaults we modify for a stage.
    ///     This mechanism works for resetting a driver without saving.  Not used for rewind
    /// </summary>
    /// <param name="currentStageIndex">Stage to Reset</param>
    /// <param name="DriverList">List of Drivers</param>
    /// <returns>Updated Driver List</returns>
    public static List<Driver> ResetStageData(int currentStageIndex, List<Driver> DriverList) {
        // Clears this stage's slot and restores the stage-start condition, so the stage reruns
        // from the same state.
        foreach (Driver Driver in DriverList) {
            Driver.GetResultsForCurrentRally().StageTimes[currentStageIndex] = 0;
            Driver.GetResultsForCurrentRally().StageTimesGap[currentStageIndex] = 0;

            Driver.PerformanceCondition = Driver.PerformanceConditionAtStageStart;
            Driver.hasRetiredThisStage = false;

            if (Driver.isPlayer == true) {
                if (Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex] == 1) {
                    GameModeManager.GetSeasonDataCurrentGameMode().StageWins -= 1;
                    if (GameModeManager.GetSeasonDataCurrentGameMode().StageWins < 0) {
                        GameModeManager.GetSeasonDataCurrentGameMode().StageWins = 0;
                        Debug.LogWarning("Warning: " + GameModeManager.GetSeasonDataCurrentGameMode().StageWins + " is < 0");
                    }
                }
            }
            Driver.GetResultsForCurrentRally().StageRanks[currentStageIndex] = 0;
        }
        return DriverList;
    }

    /// <summary>
    /// The stage time is the baseline leaderboard time scaled by (1 + percentageOff). For example,
    /// a 300 s baseline, a MEDIUM event adding 1.2 and a deviation of 0.05 give 300 * 2.25 = 675 s.
    /// </summary>
    private static float GenerateStageTime(int currentStageIndex, Driver driver, bool isStageForward) {
        float driverStageTime = BaselineLeaderboardTimes.GetTime(
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().LeaderboardString);
        float percentageOff = 0f;

        /// reset the driver notes
        driver.StageNotes = string.Empty;

        /// check for repairs
        if (GameModeManager.GetRallyDataCurrentGameMode().DoRepairsOnCurrentStage()) {
            // Repair adds 0.15 before the 0.05 per-stage wear is taken off, so a repair stage nets
            // +0.10, capped at 1.
            driver.PerformanceCondition = Mathf.Clamp01(driver.PerformanceCondition + 0.15f);
        }

        /// mild damage over time
        driver.PerformanceCondition = Mathf.Clamp01(driver.PerformanceCondition - 0.05f);

        /// check for damage events
        if (Random.Range( 0f, 1f ) < driver.DamageProbability) {
            DamageEvents.DamageEvent damageEvent = DamageEvents.GetRandomMechanical();
            driver.StageNotes = damageEvent.name;

            switch (damageEvent.damageLevel) {
                // NONE adds time but leaves condition unchanged.
                case DamageEvents.DamageLevel.NONE:
                    percentageOff += Random.Range(0.4f, 0.6f);
                    break;
                case DamageEvents.DamageLevel.MILD:
                    percentageOff += Random.Range(0.4f, 0.6f);
                    driver.PerformanceCondition = Mathf.Clamp01(driver.PerformanceCondition - 0.1f);
                    break;
                case DamageEvents.DamageLevel.MEDIUM:
                    percentageOff += Random.Range(1f, 1.6f);
                    driver.PerformanceCondition = Mathf.Clamp01(driver.PerformanceCondition - 0.2f);
                    break;
                case DamageEvents.DamageLevel.HEAVY:
                    percentageOff += Random.Range(3.0f, 6.0f);
                    driver.PerformanceCondition = Mathf.Clamp01(driver.PerformanceCondition - 0.4f);
                    break;
                default:
                    throw new System.Exception("unknown damageEvent.damageLevel");
            };
            // Retires when condition reaches 0, or on a flat 0.5% chance after any damage event.
            // The retirement text replaces the damage text.
            if (driver.PerformanceCondition == 0f || Random.Range(0f,1f) < 0.005f) {
                driver.hasRetiredThisStage = true;
                driver.StageNotes = ScriptLocalization.damage_37;
            }
        } else if (Random.Range(0f, 1f) < driver.PunctureProbability) {
            percentageOff += Random.Range(0.1f, 2f);
            driver.StageNotes = ScriptLocalization.puncture;
        }

        ///Handle weather conditions 
        if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Rain ||
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Snow) {
            percentageOff += driver.WetPercentage;
        } else if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Night) {
            percentageOff += driver.NightPercentage;
        } else if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Fog) {
            percentageOff += driver.NightPercentage * 0.6f;
        }

        /// determine time
        percentageOff += Random.Range(driver.MinDeviation, driver.MaxDeviation);
        driverStageTime = driverStageTime * (1f + percentageOff);

        // The condition and notes are still updated, but a retired driver's time becomes DNF_TIME.
        // This covers retirements from earlier stages as well as this one.
        if (driver.hasRetiredThisStage == true || driver.hasRetired == true) {
            driverStageTime = StageTimerManager.DNF_TIME;
        }

        return driverStageTime;
    }


    /// <summary>
    /// Called between rallies; restores full condition and clears retirement for every driver.
    /// </summary>
    public static List<Driver> ResetPropertiesForNewRally(List<Driver> driverList) {
        foreach (Driver driver in driverList) {
            driver.ResetPropertiesForNewRally();
        }
        return driverList;
    }

    /// <summary>
    ///     We set a "start" property on a driver for calculating current stage events, this allows us to view the driver's status
    ///     from their first stage as opposed to a cumulative calculation
    /// </summary>
    public static List<Driver> SetStartingProperties(int currentStageIndex, List<Driver> driverList) {
        // Must run before GenerateAI_StageTimes, so the snapshot ResetStageData restores is the
        // condition from before the stage.
        foreach (Driver driver in driverList) {
            driver.SetPropertiesForStageStart();
        }
        return driverList;
    }
}
