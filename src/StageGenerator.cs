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
        AreaManager.Areas pickedArea = (AreaManager.Areas)UnityEngine.Random.Range(0, 5);

        //pick a stage
        Stage stageToReturn = AreaManager.AreaDictionary[pickedArea].stageList[UnityEngine.Random.Range(0, AreaManager.AreaDictionary[pickedArea].stageList.Count)];

        //pick a weather
        List<ConditionTypes.Weather> weatherInArea = new List<ConditionTypes.Weather>(AreaManager.GetWeatherForCurrentArea(pickedArea));
        // The integer Range excludes its max, so any weather listed for the area can be picked.
        ConditionTypes.Weather weatherToReturn = weatherInArea[UnityEngine.Random.Range(0, weatherInArea.Count)];
        stageToReturn.Weather = weatherToReturn;

        //pick car class
        GameModeManager.GetSeasonDataCurrentGameMode().CarClass = (Car.CarClass)(UnityEngine.Random.Range(0, 6));

        //pick car
        List<Car> carsInCurrentClass = CarManager.GetCurrentCarsListForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass);
        // Range(0, 0) returns 0, so a car class with no cars fails when indexed here.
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
        AreaManager.Areas PickedArea = (AreaManager.Areas)UnityEngine.Random.Range(0, 5);

        //pick car class
        GameModeManager.GetSeasonDataCurrentGameMode().CarClass = (Car.CarClass)(UnityEngine.Random.Range(0, 6));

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
    /// stageIndex must be below the area's stageList count.
    /// </summary>
    private static Stage GenerateStage(AreaManager.Areas Area, RallyData rallydata, int stageIndex) {
        Stage stageToReturn = AreaManager.AreaDictionary[Area].stageList[stageIndex];
        stageToReturn.Weather = GenerateNextStageWeather(Area, rallydata);
        return stageToReturn;
    }

    /// <summary>
    /// Two independent draws in 0–100. The first decides whether to keep or start a weather, the
    /// second decides which change applies.
    /// </summary>
    private static ConditionTypes.Weather GenerateNextStageWeather(AreaManager.Areas Area, RallyData rallydata) {
        var WeatherForArea = AreaManager.GetWeatherForCurrentArea(Area);
        ConditionTypes.Weather weatherToReturn = ConditionTypes.Weather.None;
        var randomNumberWeather = UnityEngine.Random.Range(0f, 100f);
        var randomNumberShouldChangeWeather = UnityEngine.Random.Range(0f, 100f);

        // No previous stage, or a previous weather of None, falls back to the base table below.
        if (rallydata.StageList.Count == 0 || rallydata.StageList[rallydata.StageList.Count - 1].Weather == ConditionTypes.Weather.None) //If the first stage, pick any weather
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
            // and 0.3 × 0.3 = 9%. Sunset has no branch here, so it logs an error and returns None.
            ConditionTypes.Weather LastStageWeather = rallydata.StageList[rallydata.StageList.Count - 1].Weather;
            //desired weather

            if (LastStageWeather == ConditionTypes.Weather.Morning) {
                if (randomNumberWeather < 70) //true if we want to keep this weather
                    weatherToReturn = ConditionTypes.Weather.Morning;//%70  Chance of Morning
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %21 chance of Afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 9% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Afternoon) {
                if (randomNumberWeather < 75)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;//%75  Chance of Afternoon
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Night;// %17.5 chance of Night
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 7.5% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Night) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Night;//%40  Chance of Night
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Morning;// %42 chance of Morning
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Rain) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Rain;//%40  Chance of Rain
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %42 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Snow) {
                if (randomNumberWeather < 40)
                    weatherToReturn = ConditionTypes.Weather.Snow;//%40  Chance of Snow
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %42 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 18% chance uf something unfav
            }
            else if (LastStageWeather == ConditionTypes.Weather.Fog) {
                if (randomNumberWeather < 20)
                    weatherToReturn = ConditionTypes.Weather.Fog;//%20  Chance of Fog
                else if (randomNumberShouldChangeWeather < 70)
                    weatherToReturn = ConditionTypes.Weather.Afternoon;// %56 chance afternoon
                else
                    weatherToReturn = GenerateUnfavorableWeather(Area, WeatherForArea, randomNumberShouldChangeWeather); // 24% chance uf something unfav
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
        // Draws stage indices like a bag. No index repeats until all NUM_STAGES_PER_LOCATION have
        // been used, then the bag refills. Example: with 5 per location and 4 stages, the result
        // is 4 distinct indices from 0–4.
        List<int> AllStages = new List<int>();
        RefillStages(AllStages);
        int randomIndex = 0;
        
        // StageList is indexed, not appended to, so it must already hold StageCount entries.
        for (int i = 0; i < rallyData.StageCount; i++) {
            randomIndex = PickIndex(AllStages);
            rallyData.StageList[i] = GenerateStage(rallyData.CurrentArea, rallyData, randomIndex);
        }
        return rallyData;
    }

    private static int PickIndex(List<int> AllStages) {
        // Refills an empty bag, so rallies longer than one location's stage count reuse indices.
        if (AllStages.Count <= 0)
            RefillStages(AllStages);

        int randomIndex = UnityEngine.Random.Range(0, AllStages.Count);
        int randomPickedInt = AllStages[randomIndex];
        // Removing the drawn index is what prevents repeats within one bag.
        AllStages.RemoveAt(randomIndex);
        return randomPickedInt;
    }

    private static void RefillStages(List<int> AllStages) {
        AllStages.Clear();
        for (int stageToAdd = 0; stageToAdd < AreaManager.NUM_STAGES_PER_LOCATION; stageToAdd++)
            AllStages.Add(stageToAdd);
    }
}
