using System.Collections.Generic;
using UnityEngine;
using I2.Loc;
using System;

/// <summary>
/// Every pick comes from UnityEngine.Random's shared state. A caller that runs Random.InitState
/// with the same seed and makes the same calls in the same order gets the same area, stages,
/// weather and car. Any extra Random call in between shifts every later pick.
/// </summary>
public class StageGenerator {

    /// <summary>
    /// Generates the before the day's event, also sets the Stage's leaderboardString
    /// </summary>
    public static Stage GenerateDailyEventStage(int seed, string LeaderboardName) {
        //take an area
        AreaManager.Areas pickedArea = AreaManager.GetRandomAreaList(1)[0];

        //pick a stage
        Stage stageToReturn = AreaManager.AreaDictionary[pickedArea].stageList[UnityEngine.Random.Range(0, AreaManager.AreaDictionary[pickedArea].stageList.Count)].Copy();

        //pick a weather
        List<ConditionTypes.Weather> weatherInArea = new List<ConditionTypes.Weather>(AreaManager.GetWeatherForCurrentArea(pickedArea));
        // The integer Range excludes its max, so any weather listed for the area can be picked.
        ConditionTypes.Weather weatherToReturn = weatherInArea[UnityEngine.Random.Range(0, weatherInArea.Count)];
        stageToReturn.Weather = weatherToReturn;

        //pick car class
        GameModeManager.GetSeasonDataCurrentGameMode().CarClass = GetRandomCarClass();

        //pick car
        List<Car> carsInCurrentClass = CarManager.GetCurrentCarsListForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass);
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = carsInCurrentClass[UnityEngine.Random.Range(0, carsInCurrentClass.Count)];

        //pick livery
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.livery = new Livery("Livery_X", LiveryManager.GetRandomLivery());
        //set leaderboard string
        stageToReturn.LeaderboardString = LeaderboardName;
        return stageToReturn;
    }

    /// <summary>
    /// Draw order is area, car class, car, livery, then stages. Changing this order changes the
    /// result for a given seed.
    /// </summary>
    public static void GenerateWeeklyEventStages(int seed, string LeaderboardName, int NumberOfStages) {
        AreaManager.Areas PickedArea = AreaManager.GetRandomAreaList(1)[0];

        //pick car class
        GameModeManager.GetSeasonDataCurrentGameMode().CarClass = GetRandomCarClass();

        //pick car
        List<Car> carsInCurrentClass = CarManager.GetCurrentCarsListForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass);
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = carsInCurrentClass[UnityEngine.Random.Range(0, carsInCurrentClass.Count)];

        //pick livery
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.livery = new Livery("Livery_X", LiveryManager.GetRandomLivery());
        GameModeManager.GetSeasonDataCurrentGameMode().NumberOfStagesPerRally = NumberOfStages;

        // CurrentArea and the stage count must be set before GenerateRallyData, which reads both.
        GameModeManager.GetSeasonDataCurrentGameMode().Rallies[0].CurrentArea = PickedArea;
        GameModeManager.GetSeasonDataCurrentGameMode().Rallies[0].SetStageCount(NumberOfStages);
        GameModeManager.GetSeasonDataCurrentGameMode().Rallies[0] = GenerateRallyData(GameModeManager.GetSeasonDataCurrentGameMode().Rallies[0]);
        // The rally's area is taken from the first generated stage.
        GameModeManager.GetRallyDataCurrentGameMode().SetArea((int)GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Area);
    }

    /// <summary>
    /// The six car classes (bonus classes left out) that hold a registered car.
    /// </summary>
    private static Car.CarClass GetRandomCarClass() {
        List<Car.CarClass> classes = new List<Car.CarClass>();
        for (int i = 0; i < 6; i++)
            if (CarManager.GetCurrentCarsListForClass((Car.CarClass)i).Count > 0)
                classes.Add((Car.CarClass)i);
        return classes[UnityEngine.Random.Range(0, classes.Count)];
    }

    /// <summary>
    /// stageIndex must be below the area's stageList count. The slot gets its own copy of the stage.
    /// </summary>
    private static Stage GenerateStage(AreaManager.Areas Area, RallyData rallydata, int stageIndex, int slot) {
        Stage stageToReturn = AreaManager.AreaDictionary[Area].stageList[stageIndex].Copy();
        stageToReturn.Weather = GenerateNextStageWeather(Area, rallydata, slot);
        return stageToReturn;
    }

    /// <summary>
    /// Two independent draws in 0–100. The first decides whether to keep or start a weather, the
    /// second decides which change applies; a third, only for unfavourable weather, picks which.
    /// </summary>
    private static ConditionTypes.Weather GenerateNextStageWeather(AreaManager.Areas Area, RallyData rallydata, int slot) {
        var WeatherForArea = AreaManager.GetWeatherForCurrentArea(Area);
        ConditionTypes.Weather weatherToReturn = ConditionTypes.Weather.None;
        var randomNumberWeather = UnityEngine.Random.Range(0f, 100f);
        var randomNumberShouldChangeWeather = UnityEngine.Random.Range(0f, 100f);

        // No previous stage, or a previous weather of None or Sunset, falls back to the base table below.
        if (slot == 0 || rallydata.StageList[slot - 1].Weather == ConditionTypes.Weather.None || rallydata.StageList[slot - 1].Weather == ConditionTypes.Weather.Sunset) //If the first stage, pick any weather
        {
            if (randomNumberWeather < 5) //5% Chance of this
                weatherToReturn = ConditionTypes.Weather.Fog;
            else if (randomNumberWeather < 20)   //15% Chance of this
            {
                // Rain wins when an area has both Rain and Snow. With neither, the result stays
                // None, so the next stage also uses the base table.
                if (WeatherForArea.Contains(ConditionTypes.Weather.Rain))
                    weatherToReturn = ConditionTypes.Weather.Rain;
                else if (WeatherForArea.Contains(ConditionTypes.Weather.Snow))
                    weatherToReturn = ConditionTypes.Weather.Snow;
                else
                    Debug.LogError("unknown weather in GenerateNextStageWeather()"); //shouldnt happen
            }
            else if (randomNumberWeather < 30)   //10% Chance of this
                weatherToReturn = ConditionTypes.Weather.Night;
            else if (randomNumberWeather < 53) //23% chance of this
                weatherToReturn = ConditionTypes.Weather.Morning;
            else if (randomNumberWeather < 76) //23% chance of this
                weatherToReturn = ConditionTypes.Weather.Afternoon;
            else                                 //Remaining %24 for this.
                weatherToReturn = ConditionTypes.Weather.Sunset;
        }
        else {
            // Keep the last weather with its listed chance. Otherwise 70% of the rest goes to the
            // named change and 30% to unfavourable weather. Example for Morning: 0.3 × 0.7 = 21%
            // and 0.3 × 0.3 = 9%.
            ConditionTypes.Weather LastStageWeather = rallydata.StageList[slot - 1].Weather;
            //desired weather

            if (LastStageWeather == ConditionTypes.Weather.Morning) {
                if (randomNumberWeather < 70) //true if we want to keep this weather
                    weatherToReturn = ConditionTypes.Weather.Morning;//%70  Chance of Morning
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %21 chance of Afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 9% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Afternoon) {
                if (randomNumberWeather < 75)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;//%75  Chance of Afternoon
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Night;// %17.5 chance of Night
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 7.5% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Night) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Night;//%40  Chance of Night
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Morning;// %42 chance of Morning
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Rain) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Rain;//%40  Chance of Rain
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %42 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Snow) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Snow;//%40  Chance of Snow
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %42 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Fog) {
                if (randomNumberWeather < 20)
                    weatherToReturn = ConditionTypes.Weather.Fog;//%20  Chance of Fog
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %56 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, UnityEngine.Random.Range(0f, 100f)); // 24% chance uf something unfav
            }
            else
                Debug.LogError("unknown weather");
        }

        return weatherToReturn;
    }

    /// <summary>
    /// The bounds are inclusive: ≤ 20 gives Fog, ≤ 70 gives Rain (or Snow if the area has no Rain),
    /// and anything above gives Night.
    /// </summary>
    private static ConditionTypes.Weather GenerateUnfavorableWeather(AreaManager.Areas Area, List<ConditionTypes.Weather> WeatherForArea, float randomNumber) {
        //up to 20 Fog

        //up to 70 Rain/Snow respective to each location, Night otherwise
        if (randomNumber <= 20)
            return ConditionTypes.Weather.Fog;
        else if (randomNumber <= 70) {
            if (WeatherForArea.Contains(ConditionTypes.Weather.Rain))
                return ConditionTypes.Weather.Rain;
            else if (WeatherForArea.Contains(ConditionTypes.Weather.Snow))
                return ConditionTypes.Weather.Snow;
            else {
                Debug.LogError("unknown weather in GenerateUnfavorableWeather()"); //shouldnt happen
                return ConditionTypes.Weather.None;
            }
        }
        else
            return ConditionTypes.Weather.Night;
    }

    /// <summary>
    /// Imagines a line of each index in list, remove the indices randomly
    /// </summary>
    public static RallyData GenerateRallyData(RallyData rallyData) {
        // Draws stage indices like a bag. No index repeats until all the area's stages (at most
        // NUM_STAGES_PER_LOCATION) have been used, then the bag refills. Example: with 5 stages in
        // the area and 4 to draw, the result is 4 distinct indices from 0–4.
        int stageCount = AreaManager.AreaDictionary[rallyData.CurrentArea].stageList.Count;
        List<int> AllStages = new List<int>();
        RefillStages(AllStages, stageCount);
        int randomIndex = 0;
        
        // StageList is indexed, not appended to, so it must already hold StageCount entries.
        for (int i = 0; i < rallyData.StageCount; i++) {
            randomIndex = PickIndex(AllStages, stageCount);
            rallyData.StageList[i] = GenerateStage(rallyData.CurrentArea, rallyData, randomIndex, i);
        }
        return rallyData;
    }

    private static int PickIndex(List<int> AllStages, int stageCount) {
        // Refills an empty bag, so rallies longer than one location's stage count reuse indices.
        if (AllStages.Count <= 0)
            RefillStages(AllStages, stageCount);

        int randomIndex = UnityEngine.Random.Range(0, AllStages.Count);
        int randomPickedInt = AllStages[randomIndex];
        // Removing the drawn index is what prevents repeats within one bag.
        AllStages.RemoveAt(randomIndex);
        return randomPickedInt;
    }

    private static void RefillStages(List<int> AllStages, int stageCount) {
        AllStages.Clear();
        for (int stageToAdd = 0; stageToAdd < Mathf.Min(AreaManager.NUM_STAGES_PER_LOCATION, stageCount); stageToAdd++)
            AllStages.Add(stageToAdd);
    }
}
