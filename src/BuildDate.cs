/*
 * Shows the build time in a UI Text on Start, rebuilding it from the assembly version's Build and
 * Revision numbers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class BuildDate : MonoBehaviour
{
    [Tooltip("Date/time format.")] public string format = "g";

    private void Start()
    {
        base.GetComponent<Text>().text = BuildDate.ToString(this.format);
    }

    public static Version Version()
    {
        return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
    }

    public static DateTime Date()
    {
        Version version = BuildDate.Version();
        DateTime dateTime = new DateTime(2000, 1, 1, 0, 0, 0);
        // Build counts days and Revision counts two-second steps past the base, so Build 3 with
        // Revision 100 gives three days plus 200 seconds.
        TimeSpan timeSpan = new TimeSpan(version.Build, 0, 0, version.Revision*2);
        return dateTime.Add(timeSpan);
    }

    public static string ToString(string format = null)
    {
        return BuildDate.Date().ToString(format);
    }
}
