/*
 * Builds a leaderboard name as Area_Stage_Forward|Reverse_Wet|Dry_Class and checks it against
 * LeaderboardTypes.k_LeaderboardNames. The class constants are the suffixes that
 * LeaderboardScreenUpdater.ParseCarClassFromLeaderboard reads back, and the bonus ones contain an
 * underscore of their own.
 */
using System;
using UnityEngine;

public class LeaderboardStringBuilder
{
    /// <summary>
    /// Suffixes written at the end of every name. Changing one changes which names are built and
    /// which suffixes the car lookup accepts.
    /// </summary>
    public const string SIXTIES = "60s";
    public const string SEVENTIES = "70s";
    public const string EIGHTIES = "80s";
    public const string GROUP_B = "GroupB";
    public const string GROUP_S = "GroupS";
    public const string GROUP_A = "GroupA";
    public const string BONUS_VANS = "Bonus_Vans";
    public const string BONUS_PIAGGIO = "Bonus_Monkey";
    public const string BONUS_DAKAR = "Bonus_Dakar";
    public const string BONUS_LOGGING = "Bonus_Logging";

    /// <summary>
    /// Joins the parts with underscores in a fixed order. For example, stage S1 run forward in snow
    /// with a GROUP_B car gives the area string followed by _S1_Forward_Wet_GroupB. An area or
    /// class without a case throws, and so does a finished name that is not a known leaderboard.
    /// </summary>
    public static string BuildLeaderboardString(AreaManager.Areas Area, string StageLeaderboardString, bool isForwardStage, ConditionTypes.Weather weather, Car Car, Car.CarClass carClass)
    {
        string leaderboardString = "";

        switch (Area)
        {
            case AreaManager.Areas.FINLAND:
                leaderboardString += AreaManager.FinlandString;
                break;

            case AreaManager.Areas.SARDINIA:
                leaderboardString += AreaManager.SardiniaString;
                break;

            case AreaManager.Areas.JAPAN:
                leaderboardString += AreaManager.JapanString;
                break;

            case AreaManager.Areas.NORWAY:
                leaderboardString += AreaManager.NorwayString;
                break;

            case AreaManager.Areas.GERMANY:
                leaderboardString += AreaManager.GermanyString;
                break;

            default:
                throw new Exception("Couldn't build Leaderboard from Area: " + Area.ToString() + " (Possible explanation: area not found)");
        }

        leaderboardString += "_";
        leaderboardString += StageLeaderboardString;
        leaderboardString += "_";

        if (isForwardStage)
        {
            leaderboardString += "Forward";
        }
        else
        {
            leaderboardString += "Reverse";
        }

        leaderboardString += "_";

        // Rain and snow both count as wet; every other weather is dry.
        if (weather == ConditionTypes.Weather.Rain || weather == ConditionTypes.Weather.Snow)
        {
            leaderboardString += "Wet";
        }
        else
        {
            leaderboardString += "Dry";
        }

        leaderboardString += "_";

        switch (carClass)
        {
            // GROUP_2, GROUP_3 and GROUP_4 map to the decade suffixes 60s, 70s and 80s.
            case global::Car.CarClass.GROUP_2:
                leaderboardString += SIXTIES;
                break;

            case global::Car.CarClass.GROUP_3:
                leaderboardString += SEVENTIES;
                break;

            case global::Car.CarClass.GROUP_4:
                leaderboardString += EIGHTIES;
                break;

            case global::Car.CarClass.GROUP_B:
                leaderboardString += GROUP_B;
                break;

            case global::Car.CarClass.GROUP_S:
                leaderboardString += GROUP_S;
                break;

            case global::Car.CarClass.GROUP_A:
                leaderboardString += GROUP_A;
                break;

            case global::Car.CarClass.BONUS_VANS:
                leaderboardString += BONUS_VANS;
                break;

            case global::Car.CarClass.BONUS_PIAGGIO:
                leaderboardString += BONUS_PIAGGIO;
                break;

            case global::Car.CarClass.BONUS_DAKAR:
                leaderboardString += BONUS_DAKAR;
                break;

            case global::Car.CarClass.BONUS_LOGGING:
                leaderboardString += BONUS_LOGGING;
                break;

            default:
                throw new Exception("UNKNOWN CAR CLASS");
        }

        if (!IsValidLeaderboard(leaderboardString))
        {
            throw new Exception("Invalid Leaderboard String: " + leaderboardString);
        }

        Debug.Log("Built leaderboard string: " + leaderboardString);

        return leaderboardString;
    }

    /// <summary>
    /// True exactly when the name appears in k_LeaderboardNames.
    /// </summary>
    public static bool IsValidLeaderboard(string leaderboardString)
    {
        return LeaderboardTypes.k_LeaderboardNames.IndexOf(leaderboardString) == -1 ? false : true;
    }
}
