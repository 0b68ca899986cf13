/*
 * Drives one rally settings selector, either the area or the stage count, chosen by settingsType.
 * Init fills the option list and loop bound; left and right input step index through the base
 * class and, on a change, write the value into the current game mode's rally data, persist it with
 * SaveGame.Save and, for the area selector, show the matching diorama.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

public class CustomButtonEvents : MultiGraphicCustomButton, IControllerEventHandler
{
    /// <summary>
    /// Area maps index straight onto AreaManager.Areas; StageCount stores index + 1 stages.
    /// </summary>
    public enum RallySettingsType
    {
        Area,
        StageCount,
    };

    public RallySettingsType settingsType;

    private DioramaManager dioramaManager;

    protected override void Start()
    {
        base.Start();

        if (!Application.isPlaying)
            return;
    }

    /// <summary>
    /// Does nothing outside play mode. The diorama manager is looked up only if a Dioramas object
    /// exists. StageCount offers one entry, "1", and saves at once so the rally gets one stage
    /// without any input.
    /// </summary>
    public void Init()
    {

        if (!Application.isPlaying)
            return;

        //update the graphics for each nav type
        switch (settingsType)
        {
            case RallySettingsType.Area: //Area selection
                {
                    stringList = new List<string>(AreaManager.GetLocationNamesLocalized());

                    //Get diorama manager
                    if (settingsType == RallySettingsType.Area && GameObject.Find("Dioramas") != null)
                    {
                        dioramaManager = GameObject.Find("Dioramas").GetComponent<DioramaManager>();
                    }

                    UpdateDioramaManager();
                    break;
                }
            case RallySettingsType.StageCount:
                {
                    //update the text and strings
                    stringList.Clear();
                    stringList.Add("1");
                    // The rally gets the count shown.
                    Save();

                    break;
                }
            default:
                Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
                break;
        }

        //for looping
        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();
    }

    public override bool DoLeftSelectedEvent()
    {
        // An empty list is filled by running Init before the first step.
        if (stringList.Count == 0)
        {
            Init();
        }

        if (base.DoLeftSelectedEvent())
        {
            Save();
            UpdateDioramaManager();
        }

        return false;
    }

    public override bool DoRightSelectedEvent()
    {
        if (stringList.Count == 0)
        {
            Init();
        }

        if (base.DoRightSelectedEvent())
        {
            Save();
            UpdateDioramaManager();
        }
        return false;
    }

    //should only be done when the area changes
    public void UpdateDioramaManager()
    {
        if (settingsType == RallySettingsType.Area)
        {
            //initially loads the area 
            dioramaManager.SetLocationDiorama(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea, true);
        }
    }

    public void Save()
    {
        switch (settingsType)
        {
            case RallySettingsType.Area:
                {
                    // The list position is cast directly, so entry n becomes enum value n; the
                    // location names must keep the enum's order.
                    GameModeManager.GetRallyDataCurrentGameMode().CurrentArea = (AreaManager.Areas)index;
                    break;
                }
            case RallySettingsType.StageCount:
                {
                    // Example: index 0 stores one stage.
                    GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(index + 1);
                    break;
                }
        }
        SaveGame.Save();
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
    }
}
