/*
 * Drives one stage slot of a custom rally, cycling through the stages of the current area. Init
 * keeps only the Stage1 button active and builds three parallel lists, one entry per stage: its
 * name, a random weather and its orientation, all read by the same index. Left/right steps and
 * shuffle change only the in-memory choice and refresh the DisplayStageInfo under the grandparent.
 * The rally data is written only when Save or SaveAllStages runs: the chosen stage gets the
 * weather and orientation from the lists and is stored in the slot that settingsType names.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class CustomButtonStages : MultiGraphicCustomButton, IControllerEventHandler
{
    public StageSettingsType settingsType;

    private List<ConditionTypes.Weather> WeatherList;
    private List<bool> StageOrientations;

    private CustomButtonEvents_stageutility stageutility;



    protected override void Start()
    {
        // In edit mode this returns before base.Start runs.
        if (!Application.isPlaying) return;

        base.Start();

    }

    public void Init()
    {
        // Any button other than Stage1 is deactivated and leaves here, so only Stage1 goes on to
        // load its stage utility and lists.
        if (settingsType != StageSettingsType.Stage1)
        {
            gameObject.SetActive(false);
            return;
        }
        stageutility = transform.parent.parent.GetComponent<CustomButtonEvents_stageutility>();

        switch (settingsType)
        {
            case StageSettingsType.Stage2:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 2)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;

            case StageSettingsType.Stage3:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 3)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;

            case StageSettingsType.Stage4:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 4)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;
            case StageSettingsType.Stage5:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 5)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;
            case StageSettingsType.Stage6:

                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 6)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;
            case StageSettingsType.Stage7:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 7)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;

            case StageSettingsType.Stage8:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 8)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;
            case StageSettingsType.Stage9:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 9)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;

            case StageSettingsType.Stage10:
                if (GameModeManager.GetRallyDataCurrentGameMode().StageCount >= 10)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    ButtonUtilities.HideButtonAndUpdateNavigation(this);
                    return;
                }
                break;

            case StageSettingsType.Stage1:
                break;
            default:
                Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                break;
        }


        InitStageStringsAndProps();

        // Last valid index, so an area with 6 stages gives 5.
        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();

    }

    private void InitStageStringsAndProps()
    {
        stringList.Clear();
        // The three lists are rebuilt together so entry i of each describes stage i of the current
        // area; weathers are drawn anew on every Init.
        WeatherList = new List<ConditionTypes.Weather>();
        StageOrientations = new List<bool>();

        foreach (Stage stage in AreaManager.GetStagesForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea))
        {
            stringList.Add(stage.Name);
            WeatherList.Add(AreaManager.GetRandomWeatherForArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea));
            StageOrientations.Add(stage.IsForwardStage);
        }
        // Selection always starts from the first stage, so the check below passes for a Stage1
        // button and its info is shown at once.
        index = 0;

        if (settingsType == StageSettingsType.Stage1)
        {
            if (index == 0 || index == 1)
            {
                UpdateStageInfo();
            }
        }
    }

                    private void ShuffleButton()
        {
            // Advances the shown stage's weather to the area's next weather; it reaches the rally
            // data only on the next Save.
            WeatherList[index] = AreaManager.GetNextWeatherForCurrentArea(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, WeatherList[index]);
            UpdateStageInfo();
        }

        public override bool DoLeftSelectedEvent()
        {
            if (base.DoLeftSelectedEvent())
            {
                UpdateStageInfo();
            }

            return false;
        }

        public override bool DoRightSelectedEvent()
        {
            if (base.DoRightSelectedEvent())
            {
                UpdateStageInfo();
            }

            return false;
        }

        public void SaveAllStages()
        {
            // Skipped when this button is inactive. Otherwise every CustomButtonStages under the
            // same parent, this one included, is asked to save, and each inactive one skips
            // itself.
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }
            foreach (CustomButtonStages button in transform.parent.GetComponentsInChildren<CustomButtonStages>())
            {
                button.Save();
            }
        }

        public void Save()
        {
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            // Each active button triggers its own full game save after writing its stage.
            SaveStageToRallyManager();

            SaveGame.Save();
        }

        private void SaveStageToRallyManager()
        {
            // The stage fetched for the current index is given the weather and orientation chosen
            // here before it is stored.
            Stage stage = AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);

            stage.Weather = WeatherList[index];
            stage.IsForwardStage = StageOrientations[index];
            int stageIndex = 0;
            // The enum position maps to the zero-based rally slot: Stage1 to 0, Stage3 to 2,
            // Stage10 to 9.
            switch (settingsType)
            {
                case StageSettingsType.Stage1:
                    stageIndex = 0;
                    break;
                case StageSettingsType.Stage2:
                    stageIndex = 1;
                    break;
                case StageSettingsType.Stage3:
                    stageIndex = 2;
                    break;
                case StageSettingsType.Stage4:
                    stageIndex = 3;
                    break;
                case StageSettingsType.Stage5:
                    stageIndex = 4;
                    break;
                case StageSettingsType.Stage6:
                    stageIndex = 5;
                    break;
                case StageSettingsType.Stage7:
                    stageIndex = 6;
                    break;
                case StageSettingsType.Stage8:
                    stageIndex = 7;
                    break;
                case StageSettingsType.Stage9:
                    stageIndex = 8;
                    break;
                case StageSettingsType.Stage10:
                    stageIndex = 9;
                    break;
            }
            GameModeManager.GetRallyDataCurrentGameMode().SetStage(stageIndex, stage);
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
        }

        public void UpdateStageInfo()
        {
            Stage stage = AreaManager.GetStageByIndex(index, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);

            // A null list means Init has not run, so the update is skipped with a warning.
            if (WeatherList == null)
            {
                Debug.LogWarning("weatherlist is null");
                return;
            }
            // An index outside the weather list throws. Within range, the weather is written onto
            // the stage before the DisplayStageInfo under the grandparent shows it.
            if (index >= 0 && index < WeatherList.Count)
            {
                stage.Weather = WeatherList[index];
                transform.parent.parent.GetComponentInChildren<DisplayStageInfo>().UpdateStageInfo(stage);
            }
            else
            {
                throw new System.Exception("WeatherList index out of range");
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
            // Shuffle input rerolls the weather of the shown stage.
            ShuffleButton();
        }

        /// <summary>
        /// Order matters: SaveStageToRallyManager maps each member to the slot numbered one less
        /// than its stage number.
        /// </summary>
        public enum StageSettingsType
        {
            Stage1,
            Stage2,
            Stage3,
            Stage4,
            Stage5,
            Stage6,
            Stage7,
            Stage8,
            Stage9,
            Stage10
        }
    }
