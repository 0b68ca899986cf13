/*
 * Formats seconds as m:ss.mmm. Minutes never roll into hours, so 3725 seconds gives "62:05.000".
 */
using UnityEngine;

public static class TimeFormatter
{
    // Minutes, seconds and milliseconds, e.g. 75.25 gives "1:15.250".
    public static string GetFormattedTimeString(float seconds)
    {
        int minutes = (int)Mathf.Floor(seconds / 60f);
        int wholeSeconds = (int)Mathf.Floor(seconds) % 60;
        int milliseconds = (int)Mathf.Floor((seconds * 1000) % 1000);
        return string.Format("{0:0}:{1:00}.{2:000}", minutes, wholeSeconds, milliseconds);
    }
}
