using I2.Loc;
using UnityEngine;

public static class CalculateLeaderboardPercentile
{
    /// <summary>
    /// "12/340 (top 4%)", or only " (top 4%)" without the rank. A rank or count below 1 (such as the
    /// -99 "no data" rank) gives an empty string.
    /// </summary>
    public static string GetRankText(int rank, int entryCount, bool showRank = true)
    {
        if (rank < 1 || entryCount < 1)
        {
            return "";
        }

        int percentile = Mathf.Clamp(Mathf.CeilToInt(rank * 100f / entryCount), 1, 100);
        string text = showRank ? rank + "/" + entryCount : "";
        return text + " (" + ScriptLocalization.TOP.ToLower() + " " + percentile + "%)";
    }
}
