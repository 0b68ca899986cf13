/*
 * Holds the fixed list of free-roam locations, built lazily the first time Locations is read. Each
 * entry pairs an area with a lower-cased localized name, a scene constant, weather and two road
 * surfaces. FreeroamManager picks entries by their position in this list.
 */
using System.Collections.Generic;

/// <summary>
/// Location subtype with no added members.
/// </summary>
public class FreeroamLocation : Location
{
    public FreeroamLocation(AreaManager.Areas Area, string Name, int SceneConstant, ConditionTypes.Weather Weather, ROAD_SURFACE RoadSurfacePrimary, ROAD_SURFACE RoadSurfaceSecondary) : base(Area, Name, SceneConstant, Weather, RoadSurfacePrimary, RoadSurfaceSecondary)
	{
	}

	public FreeroamLocation()
	{
	}
}


public class FreeroamLocationManager
{
	/// <summary>
	/// Stays null until the Locations getter first runs Init.
	/// </summary>
	static List<FreeroamLocation> locations;
	public static List<FreeroamLocation> Locations
	{
		get
		{
			if (locations == null)
			{
				Init();
			}
			return locations;
		}
	}

	/// <summary>
	/// List order defines the indices passed to SetFreeroamLocation, and index 0 (FINLAND) is what
	/// FreeroamManager selects on construction. Names are lower-cased from the localization active
	/// when the list is first built.
	/// </summary>
	static void Init()
	{
		locations = new List<FreeroamLocation>();
		locations.Add(new FreeroamLocation(AreaManager.Areas.FINLAND, I2.Loc.ScriptLocalization.Country_Finland.ToLower(), 4, ConditionTypes.Weather.Afternoon, Location.ROAD_SURFACE.GRAVEL, Location.ROAD_SURFACE.TARMAC));
		locations.Add(new FreeroamLocation(AreaManager.Areas.SARDINIA, I2.Loc.ScriptLocalization.country_sardinia.ToLower(), 8, ConditionTypes.Weather.Afternoon, Location.ROAD_SURFACE.GRAVEL, Location.ROAD_SURFACE.TARMAC));
		locations.Add(new FreeroamLocation(AreaManager.Areas.JAPAN, I2.Loc.ScriptLocalization.Country_Japan.ToLower(), 5, ConditionTypes.Weather.Afternoon, Location.ROAD_SURFACE.TARMAC, Location.ROAD_SURFACE.GRAVEL));
		locations.Add(new FreeroamLocation(AreaManager.Areas.NORWAY, I2.Loc.ScriptLocalization.Country_Norway.ToLower(), 6, ConditionTypes.Weather.Afternoon, Location.ROAD_SURFACE.SNOW, Location.ROAD_SURFACE.TARMAC));
		locations.Add(new FreeroamLocation(AreaManager.Areas.GERMANY, I2.Loc.ScriptLocalization.Country_Germany.ToLower(), 7, ConditionTypes.Weather.Afternoon, Location.ROAD_SURFACE.TARMAC, Location.ROAD_SURFACE.NONE));
	}
}
