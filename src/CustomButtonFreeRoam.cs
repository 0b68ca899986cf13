/*
 * Drives the free-roam option selector for either the location or the weather. Refresh fills the
 * inherited stringList, redraws the arrows and pushes the choice to a DisplayStageInfoFreeroam
 * under the grandparent. Left/right steps write the choice to the rally data and save the game.
 * Submitting saves again and opens the car chooser panel, using the CarChooserHelper that Refresh
 * looked up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class CustomButtonFreeRoam : MultiGraphicCustomButton, IControllerEventHandler
{
    public RallySettingsType_v3 settingsType;

    private List<ConditionTypes.Weather> WeatherList;
    private CarChooserHelper carChooserHelper;

    protected override void Start()
    {
        base.Start();
    }

    public void Refresh(bool onlyRefreshStrings = false)
    {
        // The helper is found lazily by object name and OnSubmit relies on it, so Refresh has to
        // run before a submit.
        if (carChooserHelper == null)
        {
            carChooserHelper = GameObject.Find("Choose Car").GetComponent<CarChooserHelper>();
        }
        stringList.Clear();
        switch (settingsType)
        {
            case RallySettingsType_v3.Area:
                // Only locations whose Area is a key in AreaDictionary are listed.
                foreach (FreeroamLocation location in FreeroamLocationManager.Locations.FindAll(l => AreaManager.AreaDictionary.ContainsKey(l.Area)))
                {
                    stringList.Add(location.Name.ToLower());
                    if (onlyRefreshStrings == false)
                    {
                        // These writes use the button's current index, not the location being
                        // listed. They set up a single stage, taken as a copy of the current
                        // area's first stage.
                        GameModeManager.FreeroamManager.SetFreeroamLocation(index);
                        GameModeManager.GetRallyDataCurrentGameMode().SetArea(index);
                        GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);
                        GameModeManager.GetRallyDataCurrentGameMode().SetStage(0, AreaManager.AreaDictionary[GameModeManager.GetRallyDataCurrentGameMode().CurrentArea].stageList[0].Copy());
                    }
                }
                break;

            case RallySettingsType_v3.Weather:
                // The weather names are rebuilt with onlyRefreshStrings too, as nothing is written here.
                foreach (ConditionTypes.Weather weather in AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea))
                {
                    stringList.Add( Location.GetWeatherString(weather).ToLower());
                }
                break;
            default:
                Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                break;
        }

        // Last valid index, e.g. 3 listed locations give 2.
        stringListLength = stringList.Count - 1;
        UpdateOptionTextAndArrows();
        UpdateStageInfo();

    }

        public override bool DoLeftSelectedEvent()
        {
            // Only a step the base call reports as made is saved and shown; the return is always
            // false.
            if (base.DoLeftSelectedEvent())
            {
                Save();
                UpdateStageInfo();
            }

            return false;
        }

        public override bool DoRightSelectedEvent()
        {
            if (base.DoRightSelectedEvent())
            {
                Save();
                UpdateStageInfo();
            }
            return false;
        }

        public void Save()
        {
            switch (settingsType)
            {
                case RallySettingsType_v3.Area:
                    // The same index selects both the rally area and the free-roam location.
                    GameModeManager.GetRallyDataCurrentGameMode().SetArea(index);
                    GameModeManager.FreeroamManager.SetFreeroamLocation(index);
                    break;
                case RallySettingsType_v3.Weather:
                    // Weather goes into the shared first-stage slot defined by
                    // CustomButtonEvents_TimeChaser.
                    GameModeManager.GetRallyDataCurrentGameMode().SetWeatherForStage(CustomButtonEvents_TimeChaser.FIRST_STAGE_INDEX, AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, index));
                    break;
                default:
                    Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                    break;
            }
            SaveGame.Save();
        }

        public override void OnSubmit(BaseEventData eventData)
        {
            base.OnSubmit(eventData);
        // Needs carChooserHelper, which only Refresh assigns; the choice is saved before the car
        // chooser panel is pushed onto the panel history.
        carChooserHelper.InitDisplayClass();
            Save();
            GameEntryPoint.PanelManager.AddPanelAddToHistory(GameEntryPoint.PanelManager.CarChooserPanel);
        }

        public enum RallySettingsType_v3
        {
            Area,
            Weather
        }

        public void UpdateStageInfo()
        {
            // Both cases need a DisplayStageInfoFreeroam somewhere under the grandparent
            // transform.
            switch (settingsType)
            {
                case RallySettingsType_v3.Area:
                    transform.parent.parent.GetComponentInChildren<DisplayStageInfoFreeroam>().UpdateStageInfo(FreeroamLocationManager.Locations[index]);
                    
                    break;
                case RallySettingsType_v3.Weather:
                    // Weather is read from the current area's list at the button's index, the same
                    // lookup Save writes.
                    ConditionTypes.Weather weather = AreaManager.GetWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, index);
                    transform.parent.parent.GetComponentInChildren<DisplayStageInfoFreeroam>().UpdateWeather(weather);
                    
                    break;
                default:
                    Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                    break;
            }
        }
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
