using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class DriverRallyStandingsWrapper
{
    #region Variables

    /// <summary>
    /// Zero means no result yet; the constructor fills every slot with 0.
    /// </summary>
    public List<int> RallyResults; // The rank index 1-29 in a given rally

    #endregion Variables

    #region Functions

    public DriverRallyStandingsWrapper(int NumRallies)
    {
        RallyResults = new List<int>();
        for (int i = 0; i < NumRallies; ++i)
        {
            RallyResults.Add(0);
        }
    }

    #endregion Functions
}

public class DriverSeasonStandings
{
    #region Variables

    /// <summary>
    /// Kept so SortByIndex can restore the original driver order after a sort by score.
    /// </summary>
    public int OriginalIndex;
    public int OverallSeasonStanding;
    public int SumOfRallyPoints;

    #endregion Variables

    #region Functions

    public DriverSeasonStandings(int OriginalIndex, int OverallSeasonStanding, int SumOfRallyPoints)
    {
        this.OriginalIndex = OriginalIndex;
        this.OverallSeasonStanding = OverallSeasonStanding;
        this.SumOfRallyPoints = SumOfRallyPoints;
    }

    // Sort an array of DriverSeasonStandings by their original index (not rank)
    public static int SortByIndex(DriverSeasonStandings Driver1, DriverSeasonStandings Driver2)
    {
        return Driver1.OriginalIndex.CompareTo(Driver2.OriginalIndex);
    }

    // Sort an array of DriverSeasonStandings by their sum of rally points (not rank)
    public static int SortByScore(DriverSeasonStandings Driver1, DriverSeasonStandings Driver2)
    {
        // Operands are swapped to sort highest first. Equal scores compare as 0, and List.Sort
        // does not keep their order.
        return Driver2.SumOfRallyPoints.CompareTo(Driver1.SumOfRallyPoints); // Highest to lowest
    }

    #endregion Functions
}
