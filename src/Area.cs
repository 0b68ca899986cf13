/*
 * Serializable record of an area's name, its stages and allowed weather kinds; the constructor
 * keeps the passed lists themselves, not copies.
 */
using System.Collections.Generic;

[System.Serializable]
public class Area  {
    public string name;
    public List<Stage> stageList;
    public List<ConditionTypes.Weather> weatherList;

    public Area(string name, List<Stage> stageList, List<ConditionTypes.Weather> weatherList) {
        this.name = name;
        this.stageList = stageList;
        this.weatherList = weatherList;
    }
}
