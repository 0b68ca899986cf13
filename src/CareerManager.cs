using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the career from saved CareerData and drives season unlocking. The group lists hold the
/// same Season objects as CareerData, so any status change made through them is what Save writes
/// out.
/// </summary>
public class CareerManager
{
    #region Variables

    /// <summary>
    /// Groups in career order: 2, 3, 4, B, S, A. Every loop over it walks the seasons oldest first.
    /// </summary>
    public List<List<Season>> AllSeasons; 
    public List<Season> Group2Season;
    public List<Season> Group3Season;
    public List<Season> Group4Season;
    public List<Season> GroupBSeason;
    public List<Season> GroupSSeason;
    public List<Season> GroupASeason;

    /// <summary>
    /// Every flag and class progress value lives here, so Save persists it. Only Reset replaces it.
    /// </summary>
    private CareerData CareerData;

    /// <summary>
    /// Filled when a season finishes and cleared by ResetSeasonOverData. It is not part of
    /// CareerData, so it is lost if the game restarts before the season-over screen reads it.
    /// </summary>
    private List<List<Season>> LastUnlockedSeasons;

    #endregion Variables

    #region Functions

    //
    // Constructor to create the entire list of seasons
    //

    public CareerManager()
    {
        //Loading the save file if it exists
        CareerData = SaveManager.LoadCareerData(SaveManager.careerFilePath);

        //Initializing seasons classes.
        LastUnlockedSeasons = new List<List<Season>>();
        AllSeasons = new List<List<Season>>();
        Group2Season = new List<Season>();
        Group3Season = new List<Season>();
        Group4Season = new List<Season>();
        GroupBSeason = new List<Season>();
        GroupSSeason = new List<Season>();
        GroupASeason = new List<Season>();

        //Getting the data from the json file that is in seasons variable in the CareerData class for group 2 seasons
        Group2Season.Add(CareerData.Group_2_1967);
        Group2Season.Add(CareerData.Group_2_1968);
        Group2Season.Add(CareerData.Group_2_1969);
        Group2Season.Add(CareerData.Group_2_1970);
        Group2Season.Add(CareerData.Group_2_1971);
        //Getting the data from the json file that is in seasons variable in the CareerData class for group 3 seasons
        Group3Season.Add(CareerData.Group_3_1972);
        Group3Season.Add(CareerData.Group_3_1973);
        Group3Season.Add(CareerData.Group_3_1974);
        Group3Season.Add(CareerData.Group_3_1975);
        Group3Season.Add(CareerData.Group_3_1976);
        //Getting the data from the json file that is in seasons variable in the CareerData class for group 4 seasons
        Group4Season.Add(CareerData.Group_4_1977);
        Group4Season.Add(CareerData.Group_4_1978);
        Group4Season.Add(CareerData.Group_4_1979);
        Group4Season.Add(CareerData.Group_4_1980);
        Group4Season.Add(CareerData.Group_4_1981);
        //Getting the data from the json file that is in seasons variable in the CareerData class for group B seasons
        GroupBSeason.Add(CareerData.Group_B_1982);
        GroupBSeason.Add(CareerData.Group_B_1983);
        GroupBSeason.Add(CareerData.Group_B_1984);
        GroupBSeason.Add(CareerData.Group_B_1985);
        GroupBSeason.Add(CareerData.Group_B_1986);
        //Getting the data from the json file that is in seasons variable in the CareerData class for group s seasons
        GroupSSeason.Add(CareerData.Group_S_1987);
        GroupSSeason.Add(CareerData.Group_S_1988);
        GroupSSeason.Add(CareerData.Group_S_1989);
        GroupSSeason.Add(CareerData.Group_S_1990);
        GroupSSeason.Add(CareerData.Group_S_1991);
        //Getting the data from the json file that is in seasons variable in the CareerData class for group a seasons
        GroupASeason.Add(CareerData.Group_A_1992);
        GroupASeason.Add(CareerData.Group_A_1993);
        GroupASeason.Add(CareerData.Group_A_1994);
        GroupASeason.Add(CareerData.Group_A_1995);
        GroupASeason.Add(CareerData.Group_A_1996);

        // List position is the unlock order: finishing entry i unlocks entry i+1, and the last
        // entry unlocks index 0 of the next group. Keep each group in year order.
        AllSeasons.Add(Group2Season);
        AllSeasons.Add(Group3Season);
        AllSeasons.Add(Group4Season);
        AllSeasons.Add(GroupBSeason);
        AllSeasons.Add(GroupSSeason);
        AllSeasons.Add(GroupASeason);

        // Progress is derived from the saved statuses rather than loaded, so it is rebuilt on
        // every load.
        RecalculateClassProgress();
    }

    public void RecalculateClassProgress()
    {
        float Progress;

        Progress = CalculatePercentageProgress(Group2Season);
        CareerData.Group2CarClass.PercentageProgress = Mathf.Clamp01(Progress);

        Progress = CalculatePercentageProgress(Group3Season);
        CareerData.Group3CarClass.PercentageProgress = Mathf.Clamp01(Progress);

        Progress = CalculatePercentageProgress(Group4Season);
        CareerData.Group4CarClass.PercentageProgress = Mathf.Clamp01(Progress);
        
        Progress = CalculatePercentageProgress(GroupBSeason);
        CareerData.GroupBCarClass.PercentageProgress = Mathf.Clamp01(Progress);

        Progress = CalculatePercentageProgress(GroupSSeason);
        CareerData.GroupSCarClass.PercentageProgress = Mathf.Clamp01(Progress);

        Progress = CalculatePercentageProgress(GroupASeason);
        CareerData.GroupACarClass.PercentageProgress = Mathf.Clamp01(Progress);
    }

    /// <summary>
    /// Fraction of the class's seasons marked COMPLETED, e.g. 3 of 5 gives 0.6. IN_PROGRESS and
    /// UNLOCKED seasons count as not done.
    /// </summary>
    private float CalculatePercentageProgress(List<Season> SeasonsForClass)
    {
        int NumberOfCompleteSeasons = 0;

        foreach (Season Season in SeasonsForClass)
        {
            if (Season.Status == Season.STATUS.COMPLETED)
            {
                NumberOfCompleteSeasons++;
            }
        }

        return (NumberOfCompleteSeasons / (float)SeasonsForClass.Count);
    }

    //
    // Find current in-progress season
    //

    public Season GetCurrentSeason()
    {
        // Scans every group rather than stopping at the first match, so a second in-progress
        // season is detected.
        Season SeasonInProgress = null;
        int SeasonStatusCount = 0;
        foreach (List<Season> SeasonList in AllSeasons)
        {
            foreach (Season s in SeasonList)
            {
                if (s.Status == Season.STATUS.IN_PROGRESS)
                {
                    SeasonInProgress = s;
                    SeasonStatusCount++;
                }
            }
        }

        // At most one season may be IN_PROGRESS at a time. Breaking that makes every caller of
        // this method throw.
        if (SeasonStatusCount > 1)
        {
            throw new System.Exception("Error: more than one seasons are in-progress");
        }
        else if (SeasonStatusCount == 0)
        {
            Debug.Log("No Seasons in-progress so returning the null");
            // Callers such as GetRallyDataCurrentSeason must handle null.
            return null;
        }

        return SeasonInProgress;
    }

    /// <summary>
    /// Same scan and same exception as GetCurrentSeason, but reports presence instead of returning
    /// the season.
    /// </summary>
    public bool IsASeasonInProgress()
    {
        int SeasonStatus = 0;
        foreach (List<Season> SeasonList in AllSeasons)
        {
            foreach (Season s in SeasonList)
            {
                if (s.Status == Season.STATUS.IN_PROGRESS)
                {
                    SeasonStatus++;
                }
            }
        }

        if (SeasonStatus > 1)
        {
            throw new System.Exception("Error: more than one seasons are in-progress");
        }
        else if (SeasonStatus == 0)
        {
            return false;
        }

        return true;
    }

    public void ResetAllInProgressSeasons()
    {
        foreach (List<Season> SeasonList in AllSeasons)
        {
            foreach (Season s in SeasonList)
            {
                if (s.Status == Season.STATUS.IN_PROGRESS)
                {
                    // Status goes back to UNLOCKED, not LOCKED, so the abandoned season can be
                    // started again. Its rallies, drivers and car are cleared and its restarts
                    // refilled.
                    s.Status = Season.STATUS.UNLOCKED;
                    s.ResetInProgressSeason();
                }
            }
        }
        Save();
    }

    public void CheckRallyAndSeasonComplete()
    {
        Debug.Log("Rally Complete, animation will play in the Main Menu");
        // Only raises flags and unlocks. The screens play later, read through the CheckDisplay
        // methods.
        if (IsLastRallyInSeason())
        {
            Debug.Log("Season Complete, animation will play in the Main Menu");
            SetCurrentSeasonFinished();
        }

        //Flag to show Rally Complete Screen
        CareerData.PlayRallyOverAnimation = true;
    }

    private bool IsLastRallyInSeason()
    {
        // Needs exactly one season in progress. The index is zero-based, so with 6 rallies the
        // last is index 5.
        return (GetCurrentSeason().CurrentRallyIndex == GetCurrentSeason().Rallies.Count - 1);
    }

    public void SetCurrentSeasonFinished()
    {
        //Flag to show Season Complete Screen
        CareerData.PlaySeasonOverAnimation = true;

        // The season stays IN_PROGRESS here and is only marked COMPLETED by
        // SetCurrentSeasonComplete, so the class progress computed next does not count it yet.
        UnlockSeasonsForCurrentSeason(GetCurrentSeason());
        // Refreshing standings saves as well. The Save below also covers the flag, the unlocks and
        // the progress.
        GetCurrentSeason().RefreshRallyAndOverallStandings();
        RecalculateClassProgress();
        Save();
    }

    public void SetCurrentSeasonComplete()
    {
        //Report analytics on season completion
        AnalyticsManager.ReportSeasonComplete(GetCurrentSeason().Year, GetCurrentSeason().RestartsRemaining, GetCurrentSeason().OverallStandingPlayer);

        //Set status in season
        GetCurrentSeason().MarkSeasonAsComplete();
        // After MarkSeasonAsComplete the season is no longer IN_PROGRESS, so GetCurrentSeason
        // returns null from here on. Anything that needs the season has to run above.
        Save();
    }

    /// <summary>
    /// Returns the live list, not a copy. ResetSeasonOverData swaps in a new list rather than
    /// clearing this one.
    /// </summary>
    public List<List<Season>> GetLastUnlockedSeasons() { return LastUnlockedSeasons; }

    public bool CheckDisplayEndOfSeasonAnimation()
    {
        //Flag to show Season Complete Screen
        if (CareerData.PlaySeasonOverAnimation)
        {
            return true;
        }

        return false;
    }

    public bool CheckDisplayEndOfRallyAnimation()
    {
        //Flag to show Rally Complete Screen
        if (CareerData.PlayRallyOverAnimation)
        {
            return true;
        }

        return false;
    }

    public void ResetSeasonOverData()
    {
        CareerData.PlaySeasonOverAnimation = false;
        // A fresh list is assigned, so a list handed out earlier by GetLastUnlockedSeasons keeps
        // its contents.
        LastUnlockedSeasons = new List<List<Season>>();
        Save();
    }

    public void ResetRallyOverData()
    {
        CareerData.PlayRallyOverAnimation = false;
        Save();
    }

    /// <summary>
    /// Records which seasons became available after this one, for the season-over screen. Each
    /// group pair is tried in turn, and only the group containing the season changes anything.
    /// </summary>
    public void UnlockSeasonsForCurrentSeason(Season season)
    {
        //Code to unlock next seasons in this group or the next group
        List<List<Season>> LastUnlockedList = new List<List<Season>>();
        List<Season> Unlocked;
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, Group2Season, Group3Season)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, Group3Season, Group4Season)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, Group4Season, GroupBSeason)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, GroupBSeason, GroupSSeason)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, GroupSSeason, GroupASeason)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }
        //Last season in the career
        if ((Unlocked = CheckIfContainsSeasonAndUnlockNextOnes(season, GroupASeason, null)).Count > 0)
        {
            LastUnlockedList.Add(Unlocked);
        }

        //Update the variable with the last unlocked seasons
        LastUnlockedSeasons = LastUnlockedList;
    }

    /// <summary>
    /// Unlocks the season after the given one in its group. If the given season is the group's
    /// last, it instead unlocks the first season of the next group, but only while that season is
    /// still LOCKED. Returns the affected seasons, or an empty list when the season is not in
    /// SeasonList.
    /// </summary>
    private List<Season>CheckIfContainsSeasonAndUnlockNextOnes(Season season, List<Season>SeasonList, List<Season>NextSeasonList)
    {
        List < Season > LastUnlockedList = new List<Season>();
        int index = 0;
        if (SeasonList.Contains(season))
        {
            //index is set to season index
            index = SeasonList.IndexOf(season);
            //check if the season is not the last season in the list
            if (index < SeasonList.Count && index + 1 < SeasonList.Count)
            {
                //check if the next season is not completed and unlock it
                if (SeasonList[index + 1].Status != Season.STATUS.COMPLETED)
                {
                    // A COMPLETED season keeps its status on a replay but is still reported as
                    // unlocked.
                    SeasonList[index + 1].Status = Season.STATUS.UNLOCKED;
                }
                LastUnlockedList.Add(SeasonList[index + 1]);
                Debug.Log("Unlocking season in current class");
            }
            //else statement if the season is the last season in the group list
            else if(NextSeasonList != null && NextSeasonList[0].Status == Season.STATUS.LOCKED)
            {
                //index becomes the index of first season in the next class
                NextSeasonList[0].Status = Season.STATUS.UNLOCKED;
                LastUnlockedList.Add(NextSeasonList[0]);
                // The class unlock is keyed on the finished season's year, not on the list passed
                // in.
                UnlockSeasonClasses(season);
                Debug.Log("Unlocking season in next class up");
                Debug.Log("Unlocking class");
            }
        }
        return LastUnlockedList;
    }

    private void UnlockSeasonClasses(Season season)
    {
        // Each year is the last season of a group (1971 ends Group 2, 1976 ends Group 3, and so
        // on). These values must change together with the season years in CareerData.
        if (season.Year == 1971)
        {
            CareerData.Group3CarClass.isLocked = false;
        }
        else if (season.Year == 1976)
        {
            CareerData.Group4CarClass.isLocked = false;
        }
        else if (season.Year == 1981)
        {
            CareerData.GroupBCarClass.isLocked = false;
        }
        else if (season.Year == 1986)
        {
            CareerData.GroupSCarClass.isLocked = false;
        }
        else if (season.Year == 1991)
        {
            CareerData.GroupACarClass.isLocked = false;
        }
    }

    //
    // Start a new season
    //

    public void SetSeasonInProgress(Season TheSeason)
    {
        foreach (List<Season> SeasonList in AllSeasons)
        {
            foreach (Season s in SeasonList)
            {
                // Matched by Year, so every season in AllSeasons needs a distinct Year. Other
                // seasons keep their status, so callers must make sure none is already
                // IN_PROGRESS.
                if (TheSeason.Year == s.Year)
                {
                    s.Status = Season.STATUS.IN_PROGRESS;
                    s.ResetValuesForStaringNewSeason();
                    Debug.Log("set season " + s.Year + " in progress");
                }
            }
        }
    }

    //
    // Get rally data for the current season, or null if no season started
    //
    public RallyData GetRallyDataCurrentSeason()
    {
        if (GetCurrentSeason() != null)
        {
            // Career seasons are built without rallies. GetFirstRally generates them on first use,
            // so it must run before Rallies is indexed.
            GetCurrentSeason().GetFirstRally();
            return GetCurrentSeason().Rallies[GetCurrentSeason().CurrentRallyIndex];
        }
        else
        {
            return null;
        }
    }

    public void GenerateLeaderboardStringsForCurrentSeason()
    {
        foreach(RallyData r in GetCurrentSeason().Rallies)
        {
            r.SetLeaderboardStrings();
        }
    }

    //
    // Get corresponding car class object
    //
    public CareerCarClass GetCareerCarClass(Car.CarClass carClass)
    {
        switch (carClass)
        {
            case Car.CarClass.GROUP_2:  return CareerData.Group2CarClass;
            case Car.CarClass.GROUP_3:  return CareerData.Group3CarClass;
            case Car.CarClass.GROUP_4:  return CareerData.Group4CarClass;
            case Car.CarClass.GROUP_B:  return CareerData.GroupBCarClass;
            case Car.CarClass.GROUP_S:  return CareerData.GroupSCarClass;
            case Car.CarClass.GROUP_A:  return CareerData.GroupACarClass;
            default:
                // Any other CarClass value throws instead of returning null.
                throw new System.Exception("Unknown car class (GetCareerCarClass())");
        }
    }

    //
    // Serialize the career data
    //
    public void Save()
    {
        SaveManager.SaveCareerData(CareerData, SaveManager.careerFilePath);
    }

    //
    // Reset the career progress
    //
    private void Reset()
    {
        // Only the data object and the file are replaced. The group lists still hold the old
        // Season objects, so a new CareerManager is needed to see the reset.
        CareerData = new CareerData();
        SaveManager.DeleteSaveFile(SaveManager.careerFilePath);
    }

    #endregion Functions

}
