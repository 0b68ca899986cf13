/*
 * Holds the game's car roster in static per-class lists and answers lookup, unlock and selection
 * requests against it. Every list getter builds the whole roster through Init the first time it
 * finds its field null, so callers can use any property in any order. Init fills the class lists
 * and joins them into the combined list. It then loads each car's unlock flags from the save data.
 * Unlocks write a flag to SaveGame and save at once, and the selection methods write the chosen
 * class, car and livery into the current game mode's season data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CarManager
{
    /// <summary>
    /// One list per car class. Init assigns all of them together, so after the first getter call
    /// none of them is null again.
    /// </summary>
    private static List<Car> sixtiesCarList;
    private static List<Car> seventiesCarList;
    private static List<Car> eightiesCarList;
    private static List<Car> groupBCarList;
    private static List<Car> groupSCarList;
    private static List<Car> groupACarList;
    private static List<Car> bonusVanCarList;
    private static List<Car> bonusPiaggioCarList;
    private static List<Car> bonusDakarCarList;
    private static List<Car> bonusLoggingCarList;

    /// <summary>
    /// Holds the class lists joined in the order Init adds them. Every search, unlock and refresh
    /// walks this list, so that order decides which car a first-match lookup returns.
    /// </summary>
    private static List<Car> allCarsList;

    /// <summary>
    /// Each getter below follows the same pattern: a null field means the roster has not been built
    /// yet, and Init then fills every list, not only the one asked for.
    /// </summary>
    public static List<Car> SixtiesCarList
    {
        get
        {
            if (sixtiesCarList == null)
            {
                Init();
            }
            return sixtiesCarList;
        }
    }

    public static List<Car> SeventiesCarList
    {
        get
        {
            if (seventiesCarList == null)
            {
                Init();
            }
            return seventiesCarList;
        }
    }

    public static List<Car> EightiesCarList
    {
        get
        {
            if (eightiesCarList == null)
            {
                Init();
            }
            return eightiesCarList;
        }
    }

    public static List<Car> GroupBCarList
    {
        get
        {
            if (groupBCarList == null)
            {
                Init();
            }
            return groupBCarList;
        }
    }

    public static List<Car> GroupSCarList
    {
        get
        {
            if (groupSCarList == null)
            {
                Init();
            }
            return groupSCarList;
        }
    }

    public static List<Car> GroupACarList
    {
        get
        {
            if (groupACarList == null)
            {
                Init();
            }
            return groupACarList;
        }
    }

    public static List<Car> BonusVanCarList
    {
        get
        {
            if (bonusVanCarList == null)
            {
                Init();
            }
            return bonusVanCarList;
        }
    }

    public static List<Car> BonusPiaggioCarList
    {
        get
        {
            if (bonusPiaggioCarList == null)
            {
                Init();
            }
            return bonusPiaggioCarList;
        }
    }

    public static List<Car> BonusDakarCarList
    {
        get
        {
            if (bonusDakarCarList == null)
            {
                Init();
            }
            return bonusDakarCarList;
        }
    }

    public static List<Car> BonusLoggingCarList
    {
        get
        {
            if (bonusLoggingCarList == null)
            {
                Init();
            }
            return bonusLoggingCarList;
        }
    }

    public static List<Car> AllCarsList
    {
        get
        {
            if (allCarsList == null)
            {
                Init();
            }

            return allCarsList;
        }
    }


    /// <summary>
    /// Assigns fresh lists to every field before adding any car, because the getters called further
    /// down (SixtiesCarList, the AddRange calls) would re-enter Init while a field was still null.
    /// A car's second argument is the count of its class list before the add, so the first car in
    /// each class gets index 0 and the next one gets 1.
    /// </summary>
    private static void Init()
    {
        sixtiesCarList = new List<Car>();
        seventiesCarList = new List<Car>();
        eightiesCarList = new List<Car>();
        groupBCarList = new List<Car>();
        groupSCarList = new List<Car>();
        groupACarList = new List<Car>();
        bonusVanCarList = new List<Car>();
        bonusPiaggioCarList = new List<Car>();
        bonusDakarCarList = new List<Car>();
        bonusLoggingCarList = new List<Car>();
        allCarsList = new List<Car>();

        sixtiesCarList.Add(new Car("the esky v1", 
            SixtiesCarList.Count,
            "Car_Escort_V1", //Prefab
            new Livery("Livery_1",
                LiveryManager.GenericTextures[0]),
                Car.CarClass.GROUP_2, new Car.CarStats(0, null, 1968, SaveConstants.UNLOCKABLE_1968_BONUS, "inline 4 - 110 hp", 
                4, CarSpecs.Tranny.RWD, CarSpecs.EngineAspiration.NATURAL, CarSpecs.Country.ENGLAND,
                "car_escort_v1", 
                GameStatNames.esky_v1_odo, 
                GameStatNames.esky_v1_pod,
                GameStatNames.esky_v1_events)));

        groupBCarList.Add(new Car("the 4r6",
            groupBCarList.Count, 
            "Car_Metro", //Prefab
            new Livery("Livery 1",
                LiveryManager.GenericTextures[0]),
            Car.CarClass.GROUP_B, new Car.CarStats(0, null, 1982, SaveConstants.UNLOCKABLE_1982_BONUS, "v6 - 440 hp",
                5, CarSpecs.Tranny.AWD, CarSpecs.EngineAspiration.NATURAL, CarSpecs.Country.ENGLAND,
                "car_metro",
                GameStatNames._4r6_odo,
                GameStatNames._4r6_pod,
                GameStatNames._4r6_events)));

        // The order of these calls sets the order of the combined list; the logging list goes in
        // before the dakar list, unlike the field order.
        allCarsList.AddRange(SixtiesCarList);
        allCarsList.AddRange(SeventiesCarList);
        allCarsList.AddRange(EightiesCarList);
        allCarsList.AddRange(GroupBCarList);
        allCarsList.AddRange(GroupSCarList);
        allCarsList.AddRange(GroupACarList);
        allCarsList.AddRange(BonusVanCarList);
        allCarsList.AddRange(BonusPiaggioCarList);
        allCarsList.AddRange(BonusLoggingCarList);
        allCarsList.AddRange(BonusDakarCarList);

        // Runs last so that unlock flags are read for every car already in the combined list.
        RefreshUnlocks();
    }

    /// <summary>
    /// Unlocks only the first still-locked car, in combined-list order, whose unlock year equals
    /// the given season year, and returns it; a second matching car needs another call. Returns
    /// null when no locked car matches, including when every matching car is already unlocked.
    /// </summary>
    public static Car UnlockCar(int CareerSeasonYear)
    {
        foreach (Car eCar in AllCarsList)
        {
            if (eCar.carStats.YearUnlocked == CareerSeasonYear && eCar.carStats.IsUnlocked == false)
            {
                SetCarUnlocked(eCar);
                return eCar;
            }
        }
        return null;
    }

    /// <summary>
    /// Unlike UnlockCar, unlocks the bonus of every matching car in one call and returns them all;
    /// the list is empty when none match. Each unlock saves separately.
    /// </summary>
    public static List<Car> UnlockBonusForCar(int CareerSeasonYear)
    {
        List<Car> lCarList = new List<Car>();

        foreach (Car eCar in AllCarsList)
        {
            if (eCar.carStats.YearBonusUnlocked == CareerSeasonYear && eCar.carStats.IsBonusUnlocked == false)
            {
                SetBonusForCarUnlocked(eCar);
                lCarList.Add(eCar);
                Debug.Log("unlocked bonus livery for: " + eCar.name);
            }
        }

        return lCarList;
    }

    /// <summary>
    /// Sets the in-memory flag and writes 1 under the car's save key, the value RefreshUnlocks
    /// reads back as unlocked. Saving right away keeps the flag across a restart.
    /// </summary>
    private static void SetCarUnlocked(Car car)
    {
        car.carStats.IsUnlocked                   = true;
        SaveGame.SetInt(car.carStats.UnlockedSaveConstant, 1);
        SaveGame.Save();
    }

    private static void SetBonusForCarUnlocked(Car car)
    {
        car.carStats.IsBonusUnlocked = true;
        SaveGame.SetInt(car.carStats.BonusUnlockedSaveConstant, 1);
        SaveGame.Save();
    }

    /// <summary>
    /// Returns the prefab name itself when no car uses it, so the caller always gets a string back.
    /// If two cars share a prefab, the first in combined-list order wins.
    /// </summary>
    public static string GetCarNameFromPrefabName(string prefabName)
    {
        foreach (Car eCar in AllCarsList)
        {
            if (prefabName == eCar.prefabName)
            {
                return eCar.name;
            }
        }
        return prefabName;
    }

    /// <summary>
    /// Matches by name rather than by reference, so a Car with the same name resolves to the
    /// roster's stats. An unknown name throws instead of returning null.
    /// </summary>
    public static Car.CarStats GetCarStatsForCar(Car theCar)
    {
        foreach (Car eCar in AllCarsList)
        {
            if (theCar.name == eCar.name)
            {
                return eCar.carStats;
            }
        }
        throw new Exception("unknown car");
    }

    /// <summary>
    /// Recomputes both flags for every car from the save data. A year of 0 means unlocked from the
    /// start, whatever is saved. Any other year counts as unlocked only if its save key holds
    /// exactly 1, and a missing key reads as 0, so a car with a non-zero year and no saved key
    /// stays locked.
    /// </summary>
    public static void RefreshUnlocks()
    {
        foreach (Car eCar in AllCarsList)
        {
            if (eCar.carStats.YearUnlocked == 0)
            {
                eCar.carStats.IsUnlocked = true;
            }
            else
            {
                eCar.carStats.IsUnlocked = SaveGame.GetInt(eCar.carStats.UnlockedSaveConstant, 0) == 1;
            }

            if (eCar.carStats.YearBonusUnlocked == 0)
            {
                eCar.carStats.IsBonusUnlocked = true;
            }
            else
            {
                eCar.carStats.IsBonusUnlocked = SaveGame.GetInt(eCar.carStats.BonusUnlockedSaveConstant, 0) == 1;
            }
        }
    }

    /// <summary>
    /// Copies the names of the class's cars into a new list, so changes to it do not reach the
    /// roster. An unhandled class logs an error and returns null instead of an empty list.
    /// </summary>
    public static List<string> GetCurrentCarsForClass(Car.CarClass theClass)
    {
        List<string> lList = new List<string>();
        switch (theClass)
        {
            case Car.CarClass.GROUP_2:
                foreach (Car eCar in SixtiesCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.GROUP_3:
                foreach (Car eCar in SeventiesCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.GROUP_4:
                foreach (Car eCar in EightiesCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.GROUP_B:
                foreach (Car eCar in GroupBCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.GROUP_S:
                foreach (Car eCar in GroupSCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.GROUP_A:
                foreach (Car eCar in GroupACarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.BONUS_VANS:
                foreach (Car eCar in BonusVanCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                foreach (Car eCar in BonusPiaggioCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.BONUS_DAKAR:
                foreach (Car eCar in BonusDakarCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            case Car.CarClass.BONUS_LOGGING:
                foreach (Car eCar in BonusLoggingCarList)
                {
                    lList.Add(eCar.name);
                }
                break;
            default:
                Debug.LogError("Car class not found");
                return null;
        }
        return lList;
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to Count
    /// - 1; a class with one car always yields that car.
    /// </summary>
    public static string GetRandomCarNameForClass(Car.CarClass theClass)
    {
        List<string> lStringList = GetCurrentCarsForClass(theClass);
        return lStringList[UnityEngine.Random.Range(0, lStringList.Count)];
    }

    /// <summary>
    /// Returns the roster's own list rather than a copy, so adding or removing entries changes the
    /// data every other method here sees.
    /// </summary>
    public static List<Car> GetCurrentCarsListForClass(Car.CarClass theClass)
    {
        switch (theClass)
        {
            case Car.CarClass.GROUP_2:
                return SixtiesCarList;
            case Car.CarClass.GROUP_3:
                return SeventiesCarList;
            case Car.CarClass.GROUP_4:
                return EightiesCarList;
            case Car.CarClass.GROUP_B:
                return GroupBCarList;
            case Car.CarClass.GROUP_S:
                return GroupSCarList;
            case Car.CarClass.GROUP_A:
                return GroupACarList;
            case Car.CarClass.BONUS_VANS:
                return BonusVanCarList;
            case Car.CarClass.BONUS_PIAGGIO:
                return BonusPiaggioCarList;
            case Car.CarClass.BONUS_DAKAR:
                return BonusDakarCarList;
            case Car.CarClass.BONUS_LOGGING:
                return BonusLoggingCarList;
            default:
                Debug.LogError("Car class not found");
                return null;
        }
    }

    /// <summary>
    /// Entry 0 is group 2 and entry 1 is group B, the same mapping SetChosenClass(int) applies, so
    /// the two must be changed together.
    /// </summary>
    public static List<string> GetClassStrings()
    {
        List<string> lList = new List<string>();
        lList.Add(I2.Loc.ScriptLocalization.group_2.ToLower());
        lList.Add(I2.Loc.ScriptLocalization.group_b.ToLower());
        return lList;
    }

    /// <summary>
    /// Yields seven entries: the strings 1 through 6 followed by bonus.
    /// </summary>
    public static List<string> GetLiveryForCarStrings()
    {
        List<string> lList = new List<string>();
        int stringIndex = 1;

        while (stringIndex <= 6)
        {
            lList.Add(string.Format("{0}",stringIndex));
            ++stringIndex;
        }

        lList.Add("bonus");
        return lList;
    }

    /// <summary>
    /// The index refers to the list of the class already stored in the season data, so
    /// SetChosenClass must run first; after a class change, an earlier index points at a different
    /// car. After selection the car's performance parts condition is reset to defaults.
    /// </summary>
    public static void SetChosenCar(int index)
    {
        switch (GameModeManager.GetSeasonDataCurrentGameMode().CarClass)
        {
            case Car.CarClass.GROUP_2:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = SixtiesCarList[index];
                break;
            case Car.CarClass.GROUP_3:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = SeventiesCarList[index];
                break;
            case Car.CarClass.GROUP_4:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = EightiesCarList[index];
                break;
            case Car.CarClass.GROUP_B:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = GroupBCarList[index];
                break;
            case Car.CarClass.GROUP_S:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = GroupSCarList[index];
                break;
            case Car.CarClass.GROUP_A:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = GroupACarList[index];
                break;
            case Car.CarClass.BONUS_VANS:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = BonusVanCarList[index];
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = BonusPiaggioCarList[index];
                break;
            case Car.CarClass.BONUS_DAKAR:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = BonusDakarCarList[index];
                break;
            case Car.CarClass.BONUS_LOGGING:
                GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = BonusLoggingCarList[index];
                break;
            default:
                Debug.LogError("Car class not found");
                break;
        }

        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.ResetToDefaultValues();
    }

    /// <summary>
    /// Unlike the index overload, this keeps the car's current performance parts condition and does
    /// not look at its class.
    /// </summary>
    public static void SetChosenCar(Car car)
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar = car;
    }

    /// <summary>
    /// Only 0 and 1 are mapped; any other index leaves the stored class unchanged.
    /// </summary>
    public static void SetChosenClass(int index)
    {
        if (index == 0)
        {
            GameModeManager.GetSeasonDataCurrentGameMode().CarClass = Car.CarClass.GROUP_2;
        }
        else if (index == 1)
        {
            GameModeManager.GetSeasonDataCurrentGameMode().CarClass = Car.CarClass.GROUP_B;
        }
    }

    public static void SetChosenClass(Car.CarClass carClass)
    {
        GameModeManager.GetSeasonDataCurrentGameMode().CarClass = carClass;
    }

    /// <summary>
    /// Replaces the selected car's livery with a new one built from the same generic texture entry
    /// for both constructor arguments. The index must lie inside that array.
    /// </summary>
    public static void SetChosenLivery(int index)
    {
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.livery = new Livery(LiveryManager.GenericTextures[index], LiveryManager.GenericTextures[index]);
    }
}
