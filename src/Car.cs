/*
 * Serializable car record that groups a name, prefab name, livery, class, unlock and spec data,
 * and wear condition. Each new Car gets a fresh PerformancePartsCondition at full condition.
 * CarStats derives its unlocked flags from whether the unlock year is zero, and turns its enum
 * fields into localized text through I2 Localization. PerformancePartsCondition tracks component
 * wear and reports when repair is needed. PartStatus tracks which detachable parts are still
 * attached and converts between those flags and Damage.Car_Parts values in both directions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Car
{
    public string name;

    public int carNameIndex;

    public string prefabName;

    public Livery livery;

    public CarClass carClass;

    public CarStats carStats;

    public PerformancePartsCondition performancePartsCondition;

    /// <summary>
    /// The constructor takes no condition argument, so every new car starts with all components at
    /// 1 and no dirt.
    /// </summary>
    public Car(string name, int carNameIndex, string prefabName, Livery livery, CarClass carClass, CarStats carStats)
    {
        this.name = name;
        this.carNameIndex = carNameIndex;
        this.prefabName = prefabName;
        this.livery = livery;
        this.carClass = carClass;
        this.carStats = carStats;
        performancePartsCondition = new PerformancePartsCondition();
    }

    /// <summary>
    /// COUNT is the last member, so its integer value (10) equals the number of classes listed
    /// before it.
    /// </summary>
    public enum CarClass
    {
        GROUP_2,
        GROUP_3,
        GROUP_4,
        GROUP_B,
        GROUP_S,
        GROUP_A,
        BONUS_VANS,
        BONUS_PIAGGIO,
        BONUS_DAKAR,
        BONUS_LOGGING,
        COUNT
    }

    public const string MINI = "Car_Mini";
    public const string ALPINE = "Car_Alpine";
    public const string ESCORT_V1 = "Car_Escort_V1";
    public const string THE2002 = "Car_2002";
    public const string PORSCHE_911_60 = "Car_Porsche_911_60";
    public const string ESCORT_V2 = "Car_Escort_V2";
    public const string STRATOS = "Car_Stratos";
    public const string FIAT_131 = "Car_Fiat_131";
    public const string FERRARI_308 = "Car_F308";
    public const string PORSCHE_911_70 = "Car_Porsche_911_70";
    public const string ROTARY_3 = "Car_RX3";
    public const string BMW_M3 = "Car_M3";
    public const string RENAULT5 = "Car_Renault5";
    public const string FORD_RS500 = "Car_RS500";
    public const string BMW_M1 = "Car_M1";
    public const string VOLVO_240 = "Car_240";
    public const string AE86 = "Car_AE86";
    public const string QUATTRO_V3 = "Car_Quattro_v3";
    public const string ROTARY = "Car_RX7";
    public const string METRO = "Car_Metro";
    public const string QUATTRO_S1E2 = "Car_S1E2";
    public const string QUATTRO_A1 = "Car_A1";
    public const string FORD_RS200 = "Car_RS200";
    public const string PEUGOT_205 = "Car_205";
    public const string LANCIA_S4 = "Car_S4";
    public const string LANCIA_037 = "Car_037";
    public const string RENAULT5_MAXI = "Car_Renault5_Maxi";
    public const string FERRARI_288 = "Car_F288";
    public const string TOYOTA_CELICA = "Car_Celica";
    public const string FORD_RS1700T = "Car_RS1700T";
    public const string BONUS_LT_VAN_LOW_B = "Bonus_LtVanLow_B";
    public const string ROTARY_S = "Car_RX7S";
    public const string QUATTRO_RS002 = "Car_Quattro_RS002";
    public const string KADETTE = "Car_Kadette";
    public const string PEUGOT_405 = "Car_405";
    public const string TOYOTA_MR2 = "Car_MR2";
    public const string LADA = "Car_Lada";
    public const string LANCIA_ECV1 = "Car_LanciaECV1";
    public const string LANCIA_ECV2 = "Car_LanciaECV2";
    public const string COSWORTH = "Car_Cosworth";
    public const string DELTONA = "Car_Deltona";
    public const string WRX = "Car_WRX";
    public const string EVO6 = "Car_Evo6";
    public const string CELICA185 = "Car_Celica185";
    public const string BONUS_CUBE_VAN = "Bonus_CubeVan";
    public const string BONUS_LT_VAN_LOW = "Bonus_LtVanLow";
    public const string BONUS_LT_VAN_HIGH = "Bonus_LtVanHigh";
    public const string BONUS_DUNE_VAN = "Bonus_DuneVan";
    public const string BONUS_DAKAR_TRUCK = "Bonus_DakarTruck";
    public const string BONUS_PIAGGIO = "Bonus_Piaggio";
    public const string BONUS_LOGGING_SCANIA = "Bonus_LoggingScania";
    public const string BONUS_LOGGING_SINGLE = "Bonus_LoggingSingle";

    /// <summary>
    /// Unlock state, save keys, spec sheet and lore key for one car, set once through the
    /// constructor.
    /// </summary>
    public class CarStats
    {
        /// <summary>
        /// A value of zero means the car is available from the start, and the constructor derives
        /// IsUnlocked from this.
        /// </summary>
        public int YearUnlocked;
        public bool IsUnlocked;
        public int YearBonusUnlocked;
        public bool IsBonusUnlocked;
        public string UnlockedSaveConstant;
        public string BonusUnlockedSaveConstant;

        public string Engine;
        public int Gears;
        public CarSpecs.Tranny Transmission;
        public CarSpecs.EngineAspiration Aspiration;
        public CarSpecs.Country Country;

        public string LoreKey;

        public string StatsOdometer;
        public string StatsPodiums;
        public string StatsEvents;

        public CarStats(int YearUnlocked, string UnlockedSaveConstant, int YearBonusUnlocked, string BonusUnlockedSaveConstant,
                        string Engine, int Gears, CarSpecs.Tranny Transmission, CarSpecs.EngineAspiration Aspiration, CarSpecs.Country Country, 
                        string LoreKey, string StatsOdometer, string StatsPodiums, string StatsEvents)
        {
            // A nonzero unlock year with a null save constant is only logged as an error, and
            // construction still goes on with the given values.
            if (YearUnlocked != 0 && UnlockedSaveConstant == null)
            {
                Debug.LogError("invalid carstats. Can't have both an unlock year of zero and be locked");
            }

            this.YearUnlocked = YearUnlocked;
            // For example, YearUnlocked 0 gives IsUnlocked true, while 1985 leaves it false at
            // construction.
            IsUnlocked = (YearUnlocked == 0);

            // The bonus flag follows the same rule, but no check is made here on the bonus save
            // constant.
            IsBonusUnlocked = YearBonusUnlocked == 0;
            this.YearBonusUnlocked = YearBonusUnlocked;

            this.BonusUnlockedSaveConstant = BonusUnlockedSaveConstant;

            this.UnlockedSaveConstant = UnlockedSaveConstant;
            this.BonusUnlockedSaveConstant = BonusUnlockedSaveConstant;

            this.Engine = Engine;
            this.Gears = Gears;
            this.Transmission = Transmission;
            this.Aspiration = Aspiration;
            this.Country = Country;
            this.LoreKey = LoreKey;

            this.StatsOdometer = StatsOdometer;
            this.StatsPodiums = StatsPodiums;
            this.StatsEvents = StatsEvents;
        }
        /// <summary>
        /// Passes LoreKey as the term to I2's LocalizationManager, so the result depends on that
        /// key existing in the localization data.
        /// </summary>
        public string GetLoreStringLocalized()
        {
            return I2.Loc.LocalizationManager.GetTranslation(LoreKey);
        }
        /// <summary>
        /// Each aspiration maps to a fixed ScriptLocalization term, and any value without a case
        /// throws, so a new EngineAspiration member needs a case here.
        /// </summary>
        public string GetAspirationStringLocalized()
        {
            switch (Aspiration)
            {
                case CarSpecs.EngineAspiration.NATURAL: return I2.Loc.ScriptLocalization.natural_aspiration;
                case CarSpecs.EngineAspiration.TURBOCHARGED: return I2.Loc.ScriptLocalization.turbo_aspiration;
                case CarSpecs.EngineAspiration.SUPERCHARGED: return I2.Loc.ScriptLocalization.supercharged_aspiration;
                case CarSpecs.EngineAspiration.TWINCHARGED: return I2.Loc.ScriptLocalization.twincharged_aspiration;
            }
            throw new Exception("unknown aspiration");
        }
        /// <summary>
        /// Eight countries are handled (AMERICA uses the United States term and ENGLAND the United
        /// Kingdom term), and any other Country value throws.
        /// </summary>
        public string GetCountryStringLocalized()
        {
            switch (Country)
            {
                case CarSpecs.Country.FRANCE: return I2.Loc.ScriptLocalization.Country_France;
                case CarSpecs.Country.ITALY: return I2.Loc.ScriptLocalization.Country_Italy;
                case CarSpecs.Country.AMERICA: return I2.Loc.ScriptLocalization.Country_United_States;
                case CarSpecs.Country.GERMANY: return I2.Loc.ScriptLocalization.Country_Germany;
                case CarSpecs.Country.RUSSIA: return I2.Loc.ScriptLocalization.Country_Russian_Federation;
                case CarSpecs.Country.ENGLAND: return I2.Loc.ScriptLocalization.Country_United_Kingdom;
                case CarSpecs.Country.SWEDEN: return I2.Loc.ScriptLocalization.Country_Sweden;
                case CarSpecs.Country.JAPAN: return I2.Loc.ScriptLocalization.Country_Japan;
            }
            throw new Exception("unknown country");
        }
    }
    /// <summary>
    /// Per-component condition where 1 means full condition; marked Serializable like Car so it is
    /// serialized with the car's fields.
    /// </summary>
    [Serializable]
    public class PerformancePartsCondition
    {
        public float Engine = 1f;
        public float Radiator = 1f;
        public float Turbo = 1f;
        public float Transmission = 1f;
        public float Aerodynamics = 1f;
        public float Brakes = 1f;
        public float Steering = 1f;
        /// <summary>
        /// SteeringAlignment and Dirtyness default to 0 rather than 1 and play no part in the
        /// repair check.
        /// </summary>
        public float SteeringAlignment;

        public float Dirtyness;

        /// <summary>
        /// Calls the same reset as ResetToDefaultValues, so a new instance and a reset instance
        /// hold identical values.
        /// </summary>
        public PerformancePartsCondition()
        {
            ResetToDefaultValues();
        }

        public void ResetToDefaultValues()
        {
            SteeringAlignment = Dirtyness = 0f;
            Engine = Radiator = Turbo = Transmission = Aerodynamics = Brakes = Steering = 1f;
        }

        /// <summary>
        /// Uses exact equality with 1, so any component at, for example, 0.999 counts as needing
        /// repair; a dirty car with nonzero SteeringAlignment but all seven components at 1 still
        /// returns false.
        /// </summary>
        public bool isNeedingRepairs()
        {
            if(Engine == 1f && Radiator == 1f && Turbo == 1 && Transmission == 1 &&
               Aerodynamics == 1 && Brakes == 1 && Steering == 1)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Attachment flags where true means the part is present; every flag starts true, some set by
    /// initializers and the rest in the constructor.
    /// </summary>
    [Serializable]
    public class PartStatus
    {
        public bool WheelFrontLeft;
        public bool WheelFrontRight;
        public bool WheelRearLeft;
        public bool WheelRearRight;

        public bool HeadlightStockLeft;
        public bool HeadlightStockRight;

        public bool HeadlightAuxilary1;
        public bool HeadlightAuxilary2;
        public bool HeadlightAuxilary3;
        public bool HeadlightAuxilary4;
        public bool HeadlightAuxilary5;
        public bool HeadlightAuxilary6;

        public bool RearWing = true;
        public bool MirrorLeft = true;
        public bool MirrorRight = true;
        public bool FrontBumperPrimary = true;
        public bool FrontBumperSecondary = true;
        public bool RearBumperPrimary = true;
        public bool RearBumperSecondary = true;

        public bool CabinAirIntake = true;

        public PartStatus()
        {
            HeadlightStockLeft = HeadlightStockRight = true;
            HeadlightAuxilary1 = HeadlightAuxilary2 = HeadlightAuxilary3 = HeadlightAuxilary4 = HeadlightAuxilary5 = HeadlightAuxilary6 = true;
            WheelFrontLeft = WheelFrontRight = WheelRearLeft = WheelRearRight = true;
        }

        /// <summary>
        /// Builds a new list, empty when nothing is missing, in a fixed order: rear wing, right
        /// mirror, left mirror, bumpers, then wheels. For example, RearWing and WheelRearLeft both
        /// false gives WING_REAR then WHEEL_REAR_LEFT. Headlights and CabinAirIntake are never
        /// reported.
        /// </summary>
        public List<Damage.Car_Parts> GetDamagedParts()
        {
            var damagedParts = new List<Damage.Car_Parts>();
            if (!RearWing)
                damagedParts.Add(Damage.Car_Parts.WING_REAR);
            if (!MirrorRight)
                damagedParts.Add(Damage.Car_Parts.RIGHT_MIRROR);
            if (!MirrorLeft)
                damagedParts.Add(Damage.Car_Parts.LEFT_MIRROR);
            if (!FrontBumperPrimary)
                damagedParts.Add(Damage.Car_Parts.FRONT_BUMPER_PRIMARY);
            if (!FrontBumperSecondary)
                damagedParts.Add(Damage.Car_Parts.FRONT_BUMPER_SECONDARY);
            if (!RearBumperPrimary)
                damagedParts.Add(Damage.Car_Parts.REAR_BUMPER_PRIMARY);
            if (!RearBumperSecondary)
                damagedParts.Add(Damage.Car_Parts.REAR_BUMPER_SECONDARY);

            if (!WheelFrontLeft)
                damagedParts.Add(Damage.Car_Parts.WHEEL_FRONT_LEFT);
            if (!WheelFrontRight)
                damagedParts.Add(Damage.Car_Parts.WHEEL_FRONT_RIGHT);
            if (!WheelRearLeft)
                damagedParts.Add(Damage.Car_Parts.WHEEL_REAR_LEFT);
            if (!WheelRearRight)
                damagedParts.Add(Damage.Car_Parts.WHEEL_REAR_RIGHT);

            return damagedParts;
        }

        /// <summary>
        /// Inverse of GetDamagedParts: it clears the matching flag, so a part removed twice simply
        /// stays false. Any part value without a case only logs a warning and changes nothing.
        /// </summary>
        public void RemovePart(Damage.Car_Parts damagedPart)
        {
            Debug.Log("REMOVING PART HERE");
            switch (damagedPart)
            {
                case Damage.Car_Parts.WING_REAR:
                    RearWing = false;
                    break;
                case Damage.Car_Parts.RIGHT_MIRROR:
                    MirrorRight = false;
                    break;
                case Damage.Car_Parts.LEFT_MIRROR:
                    MirrorLeft = false;
                    break;
                case Damage.Car_Parts.FRONT_BUMPER_PRIMARY:
                    FrontBumperPrimary = false;
                    break;
                case Damage.Car_Parts.FRONT_BUMPER_SECONDARY:
                    FrontBumperSecondary = false;
                    break;
                case Damage.Car_Parts.REAR_BUMPER_PRIMARY:
                    RearBumperPrimary = false;
                    break;
                case Damage.Car_Parts.REAR_BUMPER_SECONDARY:
                    RearBumperSecondary = false;
                    break;
                case Damage.Car_Parts.WHEEL_FRONT_LEFT:
                    WheelFrontLeft = false;
                    break;
                case Damage.Car_Parts.WHEEL_REAR_LEFT:
                    WheelRearLeft = false;
                    break;
                case Damage.Car_Parts.WHEEL_FRONT_RIGHT:
                    WheelFrontRight = false;
                    break;
                case Damage.Car_Parts.WHEEL_REAR_RIGHT:
                    WheelRearRight = false;
                    break;
                default:
                    Debug.LogWarning("Unknown damaged part type");
                    break;
            }
        }
    }
}
