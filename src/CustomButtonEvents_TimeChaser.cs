/*
 * Drives one left/right option selector on the time-chaser setup screen, where the serialized
 * settingsType picks whether it cycles areas, stages, weathers or car classes. Start looks up the
 * TimeChaserModeSetup on the grandparent transform. For Area or Car_Class buttons it also finds
 * scene managers by object name. Refresh then fills the inherited stringList and restores the
 * saved index from TimeChaserSettings. Each left or right step that the base selector accepts
 * writes the choice into the current game mode's rally data through Save and SaveGame.Save, and
 * asks TimeChaserModeSetup to save indexes and refresh its info. An Area change also rebuilds the
 * stage and weather lists and swaps the diorama.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class CustomButtonEvents_TimeChaser : MultiGraphicCustomButton, IControllerEventHandler
{
    public RallySettingsType_v2 settingsType;

    private TimeChaserModeSetup timeChaserModeSetup;
    private List<ConditionTypes.Weather> WeatherList;
    private CarChooserManager carChooserManager;
    private DioramaManager dioramaManager;

    /// <summary>
    /// Slot in the rally data that stage and weather choices are written to; CustomButtonFreeRoam
    /// reads it as well.
    /// </summary>
    public static int FIRST_STAGE_INDEX = 0;

    public enum RallySettingsType_v2
    {
        Area,
        Stage,
        Weather,
        Car_Class
    }
    protected override void Start()
    {
        base.Start();
        if (settingsType == RallySettingsType_v2.Car_Class)
        {
            if (GameObject.Find("CarChooser") != null)
                carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();
        }
        if (settingsType == RallySettingsType_v2.Area)
        {
            if (GameObject.Find("Dioramas") != null)
            {
                dioramaManager = GameObject.Find("Dioramas").GetComponent<DioramaManager>();
            }
        }
        // Refresh returns early while this is null, so the button must sit two levels below a
        // TimeChaserModeSetup for its list to fill.
        timeChaserModeSetup = transform.parent.parent.GetComponent<TimeChaserModeSetup>();
    }
    /// <summary>
    /// Does nothing outside play mode; every known settingsType ends in the same Refresh, with
    /// strings and game data both updated.
    /// </summary>
    public void Init()
    {
        if (!Application.isPlaying) return;


        switch (settingsType)
        {
            case RallySettingsType_v2.Area:
                Refresh();

                break;
            case RallySettingsType_v2.Stage:
                Refresh();
                break;
            case RallySettingsType_v2.Weather:
                Refresh();
                break;
            case RallySettingsType_v2.Car_Class:
                Refresh();
                break;
            default:
                Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                break;
        }
    }
    /// <summary>
    /// These three read the stage at the current index of the current area, so they match the list
    /// only for a Stage button filled from that area.
    /// </summary>
    public string GetCurrentSelectedStageSurface()
    {
        return (AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).GetRoadSurfacesString());
    }
    public string GetCurrentSelectedStageDistance()
    {
        return (AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).Distance.ToString());
    }
    public string GetCurrentSelectedStageName()
    {
        return (AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).Name);
    }

    public void Refresh(bool onlyRefreshStrings = false)
    {
        if (!timeChaserModeSetup) return;

        switch (settingsType)
        {
            case RallySettingsType_v2.Area:
                stringList = new List<string>(AreaManager.GetLocationNamesLocalized());
                // stringListLength holds the last valid index, not the count: 5 areas give 4, and
                // an empty list gives -1.
                stringListLength = stringList.Count - 1;
                if (!onlyRefreshStrings)
                {
                    // Runs before LoadIndex below, so the area is set from the index the button
                    // held on entry, and the diorama follows that area.
                    GameModeManager.GetRallyDataCurrentGameMode().SetArea(index);
                    UpdateDioramaManager();

                }

                // The saved index replaces the current one, then text and arrows are redrawn from
                // it.
                index = TimeChaserSettings.LoadIndex(settingsType);
                UpdateOptionTextAndArrows();

                break;

            case RallySettingsType_v2.Stage:
                stringList.Clear();

                // Stage names come from the area currently held in the rally data, so they follow
                // whichever area was last set there.
                foreach (Stage stage in AreaManager.GetStagesForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea))
                {
                    stringList.Add(stage.Name.ToLower());
                }
                index = UnityEngine.Random.Range(0, stringList.Count - 1);
                stringListLength = stringList.Count - 1;
                index = TimeChaserSettings.LoadIndex(settingsType);

                UpdateOptionTextAndArrows();
                break;

            case RallySettingsType_v2.Weather:
                stringList.Clear();
                foreach (ConditionTypes.Weather weather in AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea))
                {
                    stringList.Add(Location.GetWeatherString(weather).ToLower());

                }
                index = UnityEngine.Random.Range(0, stringList.Count - 1);
                stringListLength = stringList.Count - 1;
                index = TimeChaserSettings.LoadIndex(settingsType);
                UpdateOptionTextAndArrows();
                break;

            case RallySettingsType_v2.Car_Class:
                stringList.Clear();
                // The list object is replaced by the one CarManager returns, so the Clear above
                // acts on the previous list.
                stringList = CarManager.GetClassStrings();
                stringListLength = stringList.Count - 1;
                index = TimeChaserSettings.LoadIndex(settingsType);
                UpdateOptionTextAndArrows();


                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Calls Refresh with its default, so besides re-reading localized names it also writes the
    /// area and reloads saved indexes.
    /// </summary>
    public void RefreshLocalizationStrings()
    {
        Refresh();
    }

    /// <summary>
    /// Returns true if the current or the next selected weather affects the game (rain or snow)
    /// </summary>
    bool IsNextSelectedDifferentWeather(int nextIndex)
    {
        // Both indexes are read from the current area's weather list, so index and nextIndex must
        // lie inside it; a non-Weather button gets false.
        List<ConditionTypes.Weather> weatherList = AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);

        if (settingsType != RallySettingsType_v2.Weather) return false;

        if (weatherList[index] == ConditionTypes.Weather.Rain || weatherList[index] == ConditionTypes.Weather.Snow)
        {
            return true;
        }
        if (weatherList[nextIndex] == ConditionTypes.Weather.Rain || weatherList[nextIndex] == ConditionTypes.Weather.Snow)
        {
            return true;
        }

        return false;
    }
    public override bool DoLeftSelectedEvent()
    {
        // An empty list means Refresh has not filled it yet, so it is built on demand before
        // stepping.
        if (stringList.Count == 0)
        {
            Init();
        }
        bool isNextSelectedDifferentWeather = false;
        if(settingsType == RallySettingsType_v2.Weather)
        {
            // The target is clamped to the list range: at index 0 the left target stays 0, so only
            // the current weather decides the result.
            isNextSelectedDifferentWeather = IsNextSelectedDifferentWeather(Mathf.Clamp(index-1, 0, stringList.Count-1));
        }

        // Indexes are saved here before the base step and again in the case below after it.
        timeChaserModeSetup.SaveIndexes();
        // Only when the base call returns true is the new choice applied and saved; the method
        // itself always returns false.
        if (base.DoLeftSelectedEvent())
        {
            switch (settingsType)
            {
                case RallySettingsType_v2.Area:
                    timeChaserModeSetup.SaveIndexes();
                    GameModeManager.GetRallyDataCurrentGameMode().SetArea(index);
                    // SetArea comes first so RefreshStagesAndWeather rebuilds those lists for the
                    // new area before the diorama and info are updated.
                    timeChaserModeSetup.RefreshStagesAndWeather();
                    UpdateDioramaManager();
                    timeChaserModeSetup.UpdateInfo();
                    break;
                case RallySettingsType_v2.Stage:
                    timeChaserModeSetup.SaveIndexes();
                    timeChaserModeSetup.UpdateInfo();
                    break;
                case RallySettingsType_v2.Weather:
                    timeChaserModeSetup.SaveIndexes();
                    // The info is refreshed only when rain or snow is the old or new weather, as
                    // decided before the step.
                    if (isNextSelectedDifferentWeather)
                    {
                        timeChaserModeSetup.UpdateInfo();
                    }
                    break;
                case RallySettingsType_v2.Car_Class:
                    timeChaserModeSetup.SaveIndexes();
                    //store chosen class in chose carmanager
                    CarManager.SetChosenClass(index);
                    timeChaserModeSetup.UpdateInfo();
                    break;
            }
            // Save repeats the class write for Car_Class and writes nothing for Area, whose change
            // was applied above.
            Save();
        }
        return false;
    }
    public override bool DoRightSelectedEvent()
    {
        if (stringList.Count == 0)
        {
            Init();
        }
        bool isNextSelectedDifferentWeather = false;
        if(settingsType == RallySettingsType_v2.Weather)
        {
            isNextSelectedDifferentWeather = IsNextSelectedDifferentWeather(Mathf.Clamp(index + 1, 0, stringList.Count-1));
        }
        // Unlike the left handler, indexes are saved only after the base step, inside each case.
        if (base.DoRightSelectedEvent())
        {
            switch (settingsType)
            {
                case RallySettingsType_v2.Area:
                    timeChaserModeSetup.SaveIndexes();
                    GameModeManager.GetRallyDataCurrentGameMode().SetArea(index);
                    timeChaserModeSetup.RefreshStagesAndWeather();
                    UpdateDioramaManager();
                    timeChaserModeSetup.UpdateInfo();
                    break;
                case RallySettingsType_v2.Stage:
                    timeChaserModeSetup.SaveIndexes();
                    timeChaserModeSetup.UpdateInfo();
                    break;
                case RallySettingsType_v2.Weather:
                    timeChaserModeSetup.SaveIndexes();

                    if (isNextSelectedDifferentWeather)
                    {
                        timeChaserModeSetup.UpdateInfo();
                    }
                    break;
                case RallySettingsType_v2.Car_Class:
                    timeChaserModeSetup.SaveIndexes();
                    //store chosen class in chose carmanager
                    CarManager.SetChosenClass(index);
                    timeChaserModeSetup.UpdateInfo();
                    break;
            }
            Save();
        }

        return false;
    }

    /// <summary>
    /// dioramaManager is assigned in Start only for an Area button and only when an object named
    /// Dioramas exists.
    /// </summary>
    public void SetDioramaManager(AreaManager.Areas area)
    {
        dioramaManager.SetLocationDiorama(area, true);
    }

    public void UpdateDioramaManager()
    {
        dioramaManager.SetLocationDiorama(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, true);
    }


    public void Save()
    {
        switch (settingsType)
        {
            case RallySettingsType_v2.Stage:
                // The stage at the selected index of the current area goes into slot
                // FIRST_STAGE_INDEX.
                GameModeManager.GetRallyDataCurrentGameMode().SetStage(FIRST_STAGE_INDEX, AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea));
                break;
            case RallySettingsType_v2.Weather:
                // Weather is looked up by index within the current area's weather list.
                GameModeManager.GetRallyDataCurrentGameMode().SetWeatherForStage(FIRST_STAGE_INDEX, AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, index));
                break;
            case RallySettingsType_v2.Car_Class:
                CarManager.SetChosenClass(index);
                break;
            default:break;
        }
        // Every type, Area included, ends in a full game save.
        SaveGame.Save();
    }
    public override void OnSubmit(BaseEventData eventData)
    {
        // The stage configuration is stored before the base submit handling runs.
        timeChaserModeSetup.SaveStageConfiguration();
        base.OnSubmit(eventData);
    }

    /// <summary>
    /// Controller left/right input goes through the same handlers as the on-screen arrows, and
    /// their return value is dropped.
    /// </summary>
    void IControllerEventHandler.LeftSelectedEvent()
    {
        DoLeftSelectedEvent();
    }

    void IControllerEventHandler.RightSelectedEvent()
    {
        DoRightSelectedEvent();
    }

    void IControllerEventHandler.ShuffleButtonEvent()
    {
        //no need to shuffle
    }
}
