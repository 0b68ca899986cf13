/*
 * Saves and loads game data as indented JSON files under Unity's persistent data path, and resets
 * settings and unlock flags to their defaults. The season and career loaders build fresh objects
 * when a file is missing instead of failing, and nothing is written back until a save method runs.
 * Weekly event files share one folder. SetWeeklyFileName must be called before GetWeeklyFilePath
 * gives a usable path, and each weekly save clears that folder first. Settings defaults are split
 * between PlayerPrefs and the SaveGame store. Stage, also declared here, is a serializable
 * location that adds direction, distance and leaderboard text, and formats its distance in the
 * player's chosen units.
 */
using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;


/// <summary>
/// Holds only static state, so the weekly file name set through this class is shared by every
/// caller until it is set again.
/// </summary>
public static class SaveManager
{
    private static string customRallySeasonFileName = "customrally";
    private static string careerFileName = "career";

    /// <summary>
    /// Stays empty until SetWeeklyFileName is called, and GetWeeklyFilePath warns while it is
    /// empty.
    /// </summary>
    private static string weeklyFileName = "";
    /// <summary>
    /// A relative folder under persistentDataPath in which the forward slash nests weeklies inside
    /// online_events; SaveWeeklyData clears every file directly in it.
    /// </summary>
    private static string weeklyFolderName = "online_events/weeklies";

    private static string demoFolderName = "Demo";

	/// <summary>
	/// Resolves to persistentDataPath/Demo/customrally with no extension. It is computed once, when
	/// the class is first used, and SaveSeasonData creates the Demo folder it needs.
	/// </summary>
	public static string customEventSeasonFilePath = Path.Combine(Application.persistentDataPath, demoFolderName, customRallySeasonFileName);

	/// <summary>
	/// Resolves to persistentDataPath/career, directly in the data folder, so no directory has to
	/// be created before this file is written.
	/// </summary>
	public static string careerFilePath = Path.Combine(Application.persistentDataPath, careerFileName);
    private static string careerFilePathBackup = Path.Combine(Application.persistentDataPath, careerFileName);

    public static void SaveSeasonData(Season seasonData, string filePath)
    {
        Debug.Log(filePath);

		// The Demo folder is created whatever filePath is, so a path under Demo, such as
		// customEventSeasonFilePath, can be written; a path in any other missing folder would
		// still make WriteAllText throw.
		string path = Path.Combine(Application.persistentDataPath, demoFolderName);
		if (!Directory.Exists(path))
		{	
		    Directory.CreateDirectory(path);
		}

        // The true flag pretty-prints the JSON, and WriteAllText replaces any earlier file at the
        // path in full.
        string dataAsJson = JsonUtility.ToJson(seasonData, true);
        File.WriteAllText(filePath, dataAsJson);
    }

    public static void SaveCareerData(CareerData careerData, string filePath)
    {
        Debug.Log(filePath);

        // No folder is created here; careerFilePath sits directly in persistentDataPath, which
        // Unity provides.
        string dataAsJson = JsonUtility.ToJson(careerData, true);
        File.WriteAllText(filePath, dataAsJson);
    }

    public static void SaveWeeklyData(Season seasonData, string filePath)
    {
        string path = Path.Combine(Application.persistentDataPath, weeklyFolderName);

        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        else // delete previous week's save data
        {
            // Every top-level file in the weekly folder is removed before the write. After a save
            // the folder therefore holds only the file just written, provided filePath points into
            // this folder, as the result of GetWeeklyFilePath does.
            DeleteFilesInDirectory(path);
        }

        string dataAsJson = JsonUtility.ToJson(seasonData, true);
        File.WriteAllText(filePath, dataAsJson);
    }

    private static void DeleteFilesInDirectory(string directoryPath)
    {
        // GetFiles lists only files directly in the folder, so subfolders and their contents are
        // left in place.
        string[] files = Directory.GetFiles(directoryPath);

        if (files.Length > 0)
        {
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }
    }

    public static Season LoadSeasonData(string filePath)
    {
        Debug.Log("Loading Season Data " + filePath);

        Season data;

        // A missing file is not an error: the caller gets a new Season built with false, and
        // nothing is saved to disk at this point.
        if (DoesSaveFileExist(filePath))
        {
            string dataAsJson = File.ReadAllText(filePath);
            // Malformed JSON makes FromJson throw, and nothing here catches that exception, so it
            // reaches the caller, as does any read failure from ReadAllText.
            data = JsonUtility.FromJson<Season>(dataAsJson);
        }
        else
        {
            Debug.Log("SeasonData Save file does not exist, Initializing New Season Data...");
            data = new Season(false);
        }

        return data;
    }

    public static CareerData LoadCareerData(string filePath)
    {
        Debug.Log("Loading Career Data " + filePath);
        CareerData data;

        if (DoesSaveFileExist(filePath))
        {
            Debug.Log("Career Save file exists, Loading...");
            string dataAsJson = File.ReadAllText(filePath);
            data = JsonUtility.FromJson<CareerData>(dataAsJson);
        }
        else
        {
            Debug.Log("Career Save file does not exist, Initializing New Career Data...");
            // A fresh CareerData gets ReInit called on it before it is returned. As with seasons,
            // the new data is not written to disk here.
            data = new CareerData();
            data.ReInit();
        }

        return data;
    }

    public static bool DoesSaveFileExist(string filePath)
    {
        // File.Exists returns false rather than throwing for null, empty or invalid paths and for
        // files the caller cannot access, so both load methods treat those cases as a missing
        // save.
        return File.Exists(filePath);
    }
  
    public static void DeleteCustomEventFile()
    {
        // Checking first makes deleting an absent custom event file a no-op.
        if (File.Exists(customEventSeasonFilePath))
        {
            File.Delete(customEventSeasonFilePath);
        }
    }

    public static void DeleteSaveFile(string filePath)
    {
        // The same guard as DeleteCustomEventFile, applied to any path the caller passes.
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
    }

    public static void CheckSaveVersion()
    {
        if (Platform.Get().IsSaveGameLoaded())
        {
            Debug.Log("Platform.Get().IsSaveGameLoaded()");
            return;
        }

        Debug.Log("FALSE Platform.Get().IsSaveGameLoaded()");
    }

    public static void SetDefaultValues()
    {
        // Quality, fullscreen and vsync are written to PlayerPrefs, while every later key goes
        // through SaveGame, so code reading one of these settings must ask the store it was
        // written to.
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, SettingsDefaultValues.QUALITY_LEVEL);
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_FULLSCREEN, SettingsDefaultValues.FULLSCREEN);
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_VSYNC, SettingsDefaultValues.VSYNC);
        SaveGame.SetInt(SaveConstants.SETTINGS_SPLASH_SCREEN, SettingsDefaultValues.SPLASHSCREEN);
        SaveGame.SetInt(SaveConstants.SETTINGS_CAMERA_FOV, SettingsDefaultValues.CAMERA_FOV);
        SaveGame.SetInt(SaveConstants.SETTINGS_CAMERA_ROTATION_DAMPING, SettingsDefaultValues.CAMERAROTATIONDAMPING);
        SaveGame.SetInt(SaveConstants.SETTINGS_CAMERA_SHAKE, SettingsDefaultValues.CAMERASHAKE);
        SaveGame.SetInt(SaveConstants.SETTINGS_MASTER_VOLUME, SettingsDefaultValues.MASTERVOLUME);
        SaveGame.SetInt(SaveConstants.SETTINGS_MUSIC_VOLUME, SettingsDefaultValues.MENU_MUSIC_VOLUME);
        SaveGame.SetInt(SaveConstants.SETTINGS_EFFECTS_VOLUME, SettingsDefaultValues.EFFECTS_VOLUME);
        SaveGame.SetInt(SaveConstants.SETTINGS_ENGINE_VOLUME, SettingsDefaultValues.ENGINE_VOLUME);
        SaveGame.SetInt(SaveConstants.SETTINGS_VIBRATION, SettingsDefaultValues.VIBRATION);
        SaveGame.SetInt(SaveConstants.SETTINGS_STEERING_SENSITIVITY, SettingsDefaultValues.STEERINGSENSITIVITY);
        SaveGame.SetInt(SaveConstants.SETTINGS_THROTTLE_SENSITIVITY, SettingsDefaultValues.THROTTLESENSITIVITY);
        SaveGame.SetInt(SaveConstants.SETTINGS_BRAKING_SENSITIVITY, SettingsDefaultValues.BRAKESENSITIVITY);
        SaveGame.SetInt(SaveConstants.SETTINGS_STEER_ASSIST, SettingsDefaultValues.STEERASSIST);
        SaveGame.SetInt(SaveConstants.SETTINGS_STABILITY_ASSIST, SettingsDefaultValues.STABILITYASSIST);
        SaveGame.SetInt(SaveConstants.SETTINGS_TRANSMISSION, SettingsDefaultValues.TRANSMISSION);
        SaveGame.SetInt(SaveConstants.SETTINGS_ABS, SettingsDefaultValues.ABS);
        SaveGame.SetInt(SaveConstants.SETTINGS_STAGE_PROGRESS, SettingsDefaultValues.STAGE_PROGRESS);
        SaveGame.SetInt(SaveConstants.SETTINGS_SPEED_UNITS, SettingsDefaultValues.SPEEDUNITS);
        SaveGame.SetInt(SaveConstants.SETTINGS_SPEEDOMETER, SettingsDefaultValues.SPEEDOMETER);
        SaveGame.SetInt(SaveConstants.SETTINGS_ACTUAL_SPEEDOMETER, SettingsDefaultValues.ACTUAL_SPEEDOMETER);
        SaveGame.SetInt(SaveConstants.SETTINGS_TIMERS, SettingsDefaultValues.SETTINGS_TIMERS);
        SaveGame.SetInt(SaveConstants.SETTINGS_BLOOD_TYPE, SettingsDefaultValues.BLOODTYPE);
        SaveGame.SetInt(SaveConstants.SETTINGS_HORN, SettingsDefaultValues.HORN);

        // Calling SetDefaultValues therefore also zeroes every unlock and free roam flag below,
        // not only the settings.
        SetDefaultValuesUnlocks();
    }

    public static void SetDefaultValuesUnlocks()
    {
        // Thirty yearly flags, 1967 through 1996, are all set to 0. A new year key is reset only
        // if a line for it is added here and in the bonus block.
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1967, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1968, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1969, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1970, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1971, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1972, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1973, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1974, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1975, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1976, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1977, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1978, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1979, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1980, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1981, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1982, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1983, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1984, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1985, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1986, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1987, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1988, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1989, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1990, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1991, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1992, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1993, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1994, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1995, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1996, 0);

        // Each year flag above has a matching bonus flag, again thirty, covering the same 1967 to
        // 1996 range.
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1967_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1968_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1969_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1970_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1971_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1972_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1973_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1974_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1975_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1976_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1977_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1978_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1979_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1980_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1981_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1982_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1983_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1984_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1985_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1986_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1987_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1988_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1989_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1990_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1991_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1992_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1993_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1994_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1995_BONUS, 0);
        SaveGame.SetInt(SaveConstants.UNLOCKABLE_1996_BONUS, 0);

        // One flag for each of the five free roam areas: Finland, Germany, Japan, Norway and
        // Sardinia.
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VAN, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VAN, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VAN, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VAN, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VAN, 0);

        // Each area has five tape keys indexed 0 to 4, twenty-five in all. The rally and view
        // blocks below follow the same layout, by area and then by index.
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_TAPE_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_TAPE_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_TAPE_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_TAPE_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_TAPE_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_TAPE_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_TAPE_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_TAPE_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_TAPE_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_TAPE_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_TAPE_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_TAPE_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_TAPE_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_TAPE_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_TAPE_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_TAPE_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_TAPE_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_TAPE_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_TAPE_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_TAPE_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_TAPE_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_TAPE_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_TAPE_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_TAPE_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_TAPE_4, 0);

        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_RALLY_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_RALLY_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_RALLY_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_RALLY_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_RALLY_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_RALLY_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_RALLY_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_RALLY_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_RALLY_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_RALLY_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_RALLY_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_RALLY_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_RALLY_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_RALLY_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_RALLY_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_RALLY_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_RALLY_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_RALLY_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_RALLY_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_RALLY_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_RALLY_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_RALLY_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_RALLY_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_RALLY_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_RALLY_4, 0);

        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VIEW_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VIEW_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VIEW_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VIEW_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_FINLAND_VIEW_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VIEW_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VIEW_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VIEW_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VIEW_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_GERMANY_VIEW_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VIEW_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VIEW_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VIEW_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VIEW_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_JAPAN_VIEW_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VIEW_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VIEW_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VIEW_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VIEW_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_NORWAY_VIEW_4, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VIEW_0, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VIEW_1, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VIEW_2, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VIEW_3, 0);
        SaveGame.SetInt(SaveConstants.FREEROAM_SARDINIA_VIEW_4, 0);
    }


    public static void RenameFile(string originalName, string newName)
    {
        // The move happens only when the source exists and the destination does not, so a file
        // already at newName is never overwritten. Otherwise both files stay as they are and only
        // a warning is logged, since the method returns nothing to its caller.
        if (File.Exists(originalName) && !File.Exists(newName))
        {
            File.Move(originalName, newName);
        }
        else
        {
            Debug.LogWarning("Can't copy file: " + originalName + " does not exist or " + newName + " exists already");
        }
    }

    public static void SetWeeklyFileName(string date)
    {
        // The date string is used as the file name unchanged, with no extension added, and it
        // applies to every later GetWeeklyFilePath call until it is set again.
        weeklyFileName = date;
    }

    public static string GetWeeklyFilePath()
    {
        // An unset name only logs a warning; the path is still built and returned to the caller.
        if (weeklyFileName == "")
        {
            Debug.LogWarning("WARNING: no filename for weekly event");
        }

        return Path.Combine(Application.persistentDataPath, weeklyFolderName, weeklyFileName);
    }
}

/// <summary>
/// Serializable lets Unity's serializers, JsonUtility included, write the public fields of Stage
/// when it appears as a field of a serialized object.
/// </summary>
[System.Serializable]
public class Stage : Location {

    public bool IsForwardStage;
    public float Distance;

    public string LeaderboardStagePrefixString;
    public string LeaderboardString;

    /// <summary>
    /// Area, name, scene, weather and both road surfaces go to the Location base constructor. Stage
    /// itself stores only the direction flag, the distance and the leaderboard prefix.
    /// </summary>
    public Stage(AreaManager.Areas Area, string Name, int SceneConstant, string LeaderboardStagePrefixString, ConditionTypes.Weather Weather, ROAD_SURFACE RoadSurfacePrimary, ROAD_SURFACE RoadSurfaceSecondary, bool IsForwardStage, float Distance) : base(Area, Name, SceneConstant, Weather, RoadSurfacePrimary, RoadSurfaceSecondary)
    {
        this.IsForwardStage = IsForwardStage;
        this.Distance = Distance;
        this.LeaderboardStagePrefixString = LeaderboardStagePrefixString;
    }

    /// <summary>
    /// Leaves every Stage field at its default value; the parameterless constructor of Location
    /// runs implicitly.
    /// </summary>
    public Stage()
    {
    }

    /// <summary>
    /// A copy of this stage, so a rally slot can set its own weather and area.
    /// </summary>
    public Stage Copy()
    {
        // MemberwiseClone copies fields shallowly. Value fields such as Distance and
        // IsForwardStage become independent, but any reference-type field in Location or Stage
        // still points at the same object as in the original.
        return (Stage)MemberwiseClone();
    }

    public string GetFormattedStageDistance()
    {
        // A saved speed unit of 0 selects miles, and any other value selects kilometres; if the
        // key was never saved, SettingsDefaultValues.SPEEDUNITS decides. For example, a Distance
        // of 10 becomes 10 × 0.62 = 6.2 and shows as "6.2 miles", using the localized, lowercased
        // word, or else shows as "10.0 km", since F1 keeps one decimal place.
        if (SaveGame.GetInt(SaveConstants.SETTINGS_SPEED_UNITS, SettingsDefaultValues.SPEEDUNITS) == 0)
        {
            // miles
            return (Distance * 0.62f).ToString("F1") + " " + I2.Loc.ScriptLocalization.miles.ToLower();
        } else
        {
            // km
            return Distance.ToString("F1") + " km";
        }
    }

}
