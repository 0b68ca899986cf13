/*
 * Describes a location by its area, name, scene number, weather and up to two road surfaces, and
 * turns the weather and surfaces into localized display text through I2 Localization's
 * ScriptLocalization strings. The class is abstract and serializable, so concrete subclasses carry
 * these public fields. The parameterless constructor leaves every field at its default. Weather
 * and surface labels come from two static switch lookups, and instance helpers feed the object's
 * own fields into them.
 */
using UnityEngine;
using System;

[Serializable]
public abstract class Location
{
    public AreaManager.Areas Area;
    public string Name;
    public int SceneConstant;
    public ConditionTypes.Weather Weather;
    public ROAD_SURFACE RoadSurfacePrimary;
    public ROAD_SURFACE RoadSurfaceSecondary;

    public enum ROAD_SURFACE { GRAVEL, DIRT, SNOW, TARMAC, NONE }

    public Location(AreaManager.Areas Area, string Name, int SceneConstant,ConditionTypes.Weather Weather, ROAD_SURFACE RoadSurfacePrimary, ROAD_SURFACE RoadSurfaceSecondary)
    {
        this.Area = Area;
        this.Name = Name;
        this.SceneConstant = SceneConstant;
        this.Weather = Weather;
        this.RoadSurfacePrimary = RoadSurfacePrimary;
        this.RoadSurfaceSecondary = RoadSurfaceSecondary;
    }
    
    public Location()
    {
        
    }

    /// <summary>
    /// Maps a weather value to its localized label. Any value without a case returns the fixed
    /// English fallback text instead of throwing.
    /// </summary>
    public static string GetWeatherString(ConditionTypes.Weather theWeather)
    {
        switch (theWeather)
        {
            case ConditionTypes.Weather.Morning:
                return I2.Loc.ScriptLocalization.morning;
            case ConditionTypes.Weather.Afternoon:
                return I2.Loc.ScriptLocalization.afternoon;
            case ConditionTypes.Weather.Sunset:
                return I2.Loc.ScriptLocalization.sunset;
            case ConditionTypes.Weather.Night:
                return I2.Loc.ScriptLocalization.night;
            case ConditionTypes.Weather.Fog:
                return I2.Loc.ScriptLocalization.fog;
            case ConditionTypes.Weather.Rain:
                return I2.Loc.ScriptLocalization.rain;
            case ConditionTypes.Weather.Snow:
                return I2.Loc.ScriptLocalization.snow;
            default:
                return "Error: Unknown";
        }
    }

    /// <summary>
    /// Same mapping as the static overload, applied to this location's Weather field. The two
    /// switches are separate, so a new weather value needs a case in both.
    /// </summary>
    public string GetWeatherString()
    {
        switch (Weather)
        {
            case ConditionTypes.Weather.Morning:
                return I2.Loc.ScriptLocalization.morning;
            case ConditionTypes.Weather.Afternoon:
                return I2.Loc.ScriptLocalization.afternoon;
            case ConditionTypes.Weather.Sunset:
                return I2.Loc.ScriptLocalization.sunset;
            case ConditionTypes.Weather.Night:
                return I2.Loc.ScriptLocalization.night;
            case ConditionTypes.Weather.Fog:
                return I2.Loc.ScriptLocalization.fog;
            case ConditionTypes.Weather.Rain:
                return I2.Loc.ScriptLocalization.rain;
            case ConditionTypes.Weather.Snow:
                return I2.Loc.ScriptLocalization.snow;
            default:
                return "Error: Unknown";
        }
    }

    /// <summary>
    /// Builds the surfaces line in lower case. It is the primary label alone, or the primary and
    /// secondary labels joined by " | " when a secondary surface is set. For example, GRAVEL with
    /// SNOW gives both labels lowered and joined, while GRAVEL with NONE gives only the gravel
    /// label.
    /// </summary>
    public string GetRoadSurfacesString()
    {
        string theString = GetPrimaryRoadSurfaceString().ToLower();

        if (RoadSurfaceSecondary != ROAD_SURFACE.NONE)
        {
            theString += " | " + GetSecondaryRoadSurfaceString().ToLower();

        }
        return theString;
    }

    public string GetPrimaryRoadSurfaceString()
    {
        return GetRoadSurfaceString(RoadSurfacePrimary);
    }
    public string GetSecondaryRoadSurfaceString()
    {
        return GetRoadSurfaceString(RoadSurfaceSecondary);
    }

    /// <summary>
    /// NONE and any unlisted value return an empty string, so a primary of NONE produces an empty
    /// or leading-separator surfaces line. SNOW shares the snow entry that the Snow weather label
    /// also uses.
    /// </summary>
    public static string GetRoadSurfaceString(ROAD_SURFACE TheRoadSurface)
    {
        switch (TheRoadSurface)
        {
            case ROAD_SURFACE.GRAVEL:
                return I2.Loc.ScriptLocalization.gravel;
            case ROAD_SURFACE.DIRT:
                return I2.Loc.ScriptLocalization.dirt;
            case ROAD_SURFACE.SNOW:
                return I2.Loc.ScriptLocalization.snow;
            case ROAD_SURFACE.TARMAC:
                return I2.Loc.ScriptLocalization.tarmac;
            default:
                return string.Empty;
        }
    }
}
