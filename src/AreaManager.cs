/*
 * Keeps a static registry, built on first use, that maps each area to its stages and allowed
 * weathers, and answers lookups against it. The first read of AreaDictionary runs Init, and every
 * lookup goes through that property, so callers need no setup call. An area missing from the
 * registry gives None or null (some with a log) or an exception, depending on the method. Weather
 * helpers either pick at random or step in a cycle through an area's list.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

[System.Serializable]
public class AreaManager
{
    /// <summary>
    /// COUNT must stay last and equal the number of real areas. GetRandomAreaList draws only the
    /// areas registered in AreaDictionary.
    /// </summary>
    public enum Areas
    {
        FINLAND = 0,
        SARDINIA = 1,
        JAPAN = 2,
        NORWAY = 3,
        GERMANY = 4,
        COUNT = 5
    }

    public static readonly int NUM_STAGES_PER_LOCATION = 10;


    /// <summary>
    /// These are read once, when the class is first used, so they keep the language active at that
    /// moment. Only FinlandStringLoc is refreshed later, in GetLocationNamesLocalized.
    /// </summary>
    public static string FinlandStringLoc = ScriptLocalization.Country_Finland.ToLower();
    public static string SardiniaStringLoc = ScriptLocalization.country_sardinia.ToLower();
    public static string JapanStringLoc = ScriptLocalization.Country_Japan.ToLower();
    public static string NorwayStringLoc = ScriptLocalization.Country_Norway.ToLower();
    public static string GermanyStringLoc = ScriptLocalization.Country_Germany.ToLower();
    public static string AfricaStringLoc = ScriptLocalization.africa.ToLower();

    
    public static string FinlandString = "Finland";
    public static string SardiniaString = "Sardinia"; 
    public static string JapanString = "Japan"; 
    public static string NorwayString = "Norway"; 
    public static string GermanyString = "Germany"; 
    public static string AfricaString = "Africa";
    
    /// <summary>
    /// Stays null until the first read of AreaDictionary; after Init fills it, later reads return
    /// the same instance.
    /// </summary>
    static Dictionary<Areas, Area> areaDictionary;

    public static Dictionary<Areas, Area> AreaDictionary
    {
        get
        {
            if (areaDictionary == null)
                Init();
                
            return areaDictionary;
        }
    }

    static void Init()
    {
        // This order sets the cycle used by GetNextWeatherForCurrentArea: Morning through Fog,
        // then back to Morning.
        ConditionTypes.Weather[] validWeathers = new ConditionTypes.Weather[]
        {
            ConditionTypes.Weather.Morning, ConditionTypes.Weather.Afternoon, ConditionTypes.Weather.Sunset,
            ConditionTypes.Weather.Rain, ConditionTypes.Weather.Night, ConditionTypes.Weather.Fog
        };

        areaDictionary = new Dictionary<Areas, Area>();

        List<Stage> stagesFin = new List<Stage>();

        stagesFin.Add(new Stage(Areas.FINLAND, "haapajärvi", 4, StageNamingConstants.STAGE_6, ConditionTypes.Weather.None, Location.ROAD_SURFACE.GRAVEL, Location.ROAD_SURFACE.TARMAC, true, 8.5f));
        stagesFin.Add(new Stage(Areas.FINLAND, "haapajärvi - r", 4, StageNamingConstants.STAGE_6, ConditionTypes.Weather.None, Location.ROAD_SURFACE.GRAVEL, Location.ROAD_SURFACE.TARMAC, false, 8.5f));
        
        // Only FINLAND is added here, and it gets its own list copied from the array.
        areaDictionary.Add(Areas.FINLAND, new Area("finland", stagesFin, new List<ConditionTypes.Weather>(validWeathers)));
    }
    
    public static string[] GetLocationNamesLocalized()
    {
        // Re-reads the localized name so the result follows the current language rather than the
        // value from class load.
        FinlandStringLoc = ScriptLocalization.Country_Finland.ToLower();

        return new string[]
        {
            FinlandStringLoc
        };
    }

    public static ConditionTypes.Weather GetRandomWeatherForArea(Areas CurrentArea)
    {
        if (AreaDictionary.ContainsKey(CurrentArea))
            return GetRandomWeather(GetWeatherForCurrentArea(CurrentArea).ToArray());
        Debug.Log("shit went wrong");
        return ConditionTypes.Weather.None;
    }

    static ConditionTypes.Weather GetRandomWeather(ConditionTypes.Weather[] weatherz)
    {
        // Int Random.Range excludes its upper bound, so this gives 0..Length-1. An empty array
        // gives 0, and the index then throws.
        int num = Random.Range(0, weatherz.Length);
        return weatherz[num];
    }

    public static List<ConditionTypes.Weather> GetWeatherForCurrentArea(Areas CurrentArea)
    {
        // Returns the registry's own list, not a copy.
        if (AreaDictionary.ContainsKey(CurrentArea))
            return AreaDictionary[CurrentArea].weatherList;
        Debug.Log("shit went wrong");
        return null;
    }
    
    public static ConditionTypes.Weather GetWeatherForCurrentArea(Areas CurrentArea,int index)
    {
        // Unlike the overload above, an unknown area throws here.
        if (AreaDictionary.ContainsKey(CurrentArea))
            return AreaDictionary[CurrentArea].weatherList[index];
        throw new System.Exception("shit went wrong");
    }
    
    public static ConditionTypes.Weather GetNextWeatherForCurrentArea(Areas CurrentArea, ConditionTypes.Weather weather)
    {
        if (AreaDictionary.ContainsKey(CurrentArea))
        {
            List<ConditionTypes.Weather> weatherList = GetWeatherForCurrentArea(CurrentArea);
            // A weather not in the list gives -1, which the increment turns into 0, so None
            // restarts at the first entry. Example: Fog is at 5, becomes 6, equals Count and wraps
            // to 0, giving Morning.
            int weatherIndex = weatherList.IndexOf(weather);
            weatherIndex++;
            if (weatherIndex == weatherList.Count)
            {
                weatherIndex = 0;
            }
            return GetWeatherForCurrentArea(CurrentArea)[weatherIndex];
        }
        throw new System.Exception("shit went wrong");
    }
    
    public static List<Stage> GetStagesForCurrentArea(Areas CurrentArea)
    {
        if (AreaDictionary.ContainsKey(CurrentArea))
            return AreaDictionary[CurrentArea].stageList;
        return null;
    }

    public static Stage[] GetStagesForCurrentAreaWithRandomized(Areas CurrentArea)
    {
        if (AreaDictionary.ContainsKey(CurrentArea))
        {
            // The array holds the registry's Stage objects, so the weather written below stays on
            // the stored stages.
            var stageListArray = AreaDictionary[CurrentArea].stageList.ToArray();
            
            // pick random weather for each stage we're returning
            foreach (var stage in stageListArray)
            {
                stage.Weather = GetRandomWeather(AreaDictionary[CurrentArea].weatherList.ToArray());
            }
      
            return stageListArray;
        }
        
        return null;      
    }

    /// <summary>
    /// Returns registered areas in random order, distinct until all are used, then repeating. Zero
    /// or negative numAreas gives an empty list.
    /// </summary>
    public static List<Areas> GetRandomAreaList(int numAreas)
    {
        List<Areas> areaList = new List<Areas>();
        int arrayIndex = 0;

        while (numAreas > 0)
        {
            // Draws repeat until they land on an unused area. Once every registered area has
            // appeared, any draw is accepted. Example: with only FINLAND registered and numAreas
            // 3, the result is FINLAND three times.
            Areas randomArea = new List<Areas>(AreaDictionary.Keys)[Random.Range(0, AreaDictionary.Count)];

            if (!areaList.Contains(randomArea) || areaList.Count >= AreaDictionary.Count)
            {
                areaList.Add(randomArea);
                // Counts added areas, so the break fires when exactly numAreas are in the list.
                arrayIndex++;
            }

            if (arrayIndex == numAreas)
                break;
        }

        return areaList;
    }
    
    public static List<Stage> GetStagesForArea(Areas theArea)
    {
        if (AreaDictionary.ContainsKey(theArea))
            return AreaDictionary[theArea].stageList;
        return null;
    }

    public static Stage GetStageByIndex(int index, Areas CurrentArea)
    {
        // An index outside the stage list throws.
        if (AreaDictionary.ContainsKey(CurrentArea))
            return AreaDictionary[CurrentArea].stageList[index];

        return null;
    }

    public static string GetAreaString(Areas area)
    {
        // Returns localized names without lowercasing; COUNT falls to the error text.
        switch (area)
        {
            case Areas.FINLAND:
                return ScriptLocalization.Country_Finland;
            case Areas.SARDINIA:
                return ScriptLocalization.country_sardinia;
            case Areas.JAPAN:
                return ScriptLocalization.Country_Japan;
            case Areas.NORWAY:
                return ScriptLocalization.Country_Norway;
            case Areas.GERMANY:
                return ScriptLocalization.Country_Germany;
            default:
                return "Error: Unknown";
        }
    }
}
