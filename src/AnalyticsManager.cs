/// <summary>
/// Static report hooks that accept a chosen car class and name, season results, and a location
/// name.
/// </summary>
public class AnalyticsManager
{
    public static void ReportCarChoice(Car.CarClass carClass, string CarName)
    {
    }

    public static void ReportSeasonComplete(int seasonYear, int restartsUsed, int overallStanding)
    {
    }

    public static void ReportLocation(string locationName)
    {
    }
}
