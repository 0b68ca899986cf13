/*
 * Fills a fixed block of ten loading-screen rows from the current game mode's rally data. Init
 * must run first: it finds the child rows Stages/Stage1 to Stages/Stage10, wraps each row's
 * labels, repairs icon, transform and CanvasGroup in a StageDisplay, then calls DisplayStageInfo.
 * Rows past the stage count are disabled, and rows after the current stage are faded. Free-roam
 * rows show the area name with the roam label and no distance or repairs icon. Standings come from
 * the first driver's ranks in career and custom modes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using I2.Loc;

public class DisplayStagesInLoadingScreen : MonoBehaviour
{
    private List<StageDisplay> StageList;
    /// <summary>
    /// This must match the number of Stage rows under Stages: a missing row makes transform.Find
    /// return null and Init throw. Stages beyond the tenth are never shown.
    /// </summary>
    private const int NUM_ENTRIES = 10;

    public void Init()
    {
        StageList = new List<StageDisplay>();

        // Counts from 1 to match the child names, while StageList is 0-based, so Stages/Stage3
        // becomes StageList[2].
        for (int i = 1; i <= NUM_ENTRIES; i++)
        {
            Transform entry = transform.Find("Stages/Stage" + i);
            StageList.Add( new StageDisplay(
                     entry.Find("Name").GetComponent<Text>(),
                     entry.Find("Weather").GetComponent<Text>(),
                     entry.Find("Surface").GetComponent<Text>(),
                     entry.Find("Distance").GetComponent<Text>(),
                     entry.Find("Standing").GetComponent<Text>(),
                     entry.Find("RepairsIcon").GetComponent<Image>(),
                     entry,
                     entry.GetComponent<CanvasGroup>()));
        }

        // Display stages (stage number, weather, surface)
        DisplayStageInfo();
    }

    private void DisplayStageInfo()
    {
        // With no stage list nothing is written, and the rows keep whatever the scene gives them.
        if (GameModeManager.GetRallyDataCurrentGameMode().StageList != null)
        {
            List<Stage> stages = GameModeManager.GetRallyDataCurrentGameMode().StageList;

            // Compared with the row index below: with 5 stages and an index of 2, rows 0 to 2 show
            // normally, rows 3 and 4 are faded and rows 5 to 9 are disabled.
            int currentStage = GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex;

            for (int i = 0; i < NUM_ENTRIES; i++)
            {
                if (i < stages.Count)
                {
                    if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
                    {
                        switch(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea)
                        {
                            case AreaManager.Areas.FINLAND:
                                StageList[i].Name.text =ScriptLocalization.Country_Finland.ToLower() + " " + ScriptLocalization.ROAM.ToLower();
                                break;
                            case AreaManager.Areas.SARDINIA:
                                StageList[i].Name.text = ScriptLocalization.country_sardinia.ToLower() + " " + ScriptLocalization.ROAM.ToLower();
                                break;
                            case AreaManager.Areas.JAPAN:
                                StageList[i].Name.text = ScriptLocalization.Country_Japan.ToLower() + " " + ScriptLocalization.ROAM.ToLower();
                                break;
                            case AreaManager.Areas.NORWAY:
                                StageList[i].Name.text = ScriptLocalization.Country_Norway.ToLower() + " " + ScriptLocalization.ROAM.ToLower();
                                break;
                            case AreaManager.Areas.GERMANY:
                                StageList[i].Name.text = ScriptLocalization.Country_Germany.ToLower() + " " + ScriptLocalization.ROAM.ToLower();
                                break;
                            // An area outside these five throws, leaving this row and all later
                            // rows unfilled.
                            default:
                                throw new Exception ("unknown freeroam area");
                        }
                        // The ?? fallbacks keep a null string from reaching the Text labels.
                        StageList[i].Weather.text = stages[i].GetWeatherString() ?? "";
                        StageList[i].Surface.text = stages[i].GetRoadSurfacesString() ?? "";

                        StageList[i].Distance.text = string.Empty;

                        // Hide the repairs indicator
                        StageList[i].RepairsIcon.enabled = false;

                    }
                    else
                    {
                        StageList[i].Name.text = stages[i].Name ?? "";
                        StageList[i].Weather.text = stages[i].GetWeatherString() ?? "";
                        StageList[i].Surface.text = stages[i].GetRoadSurfacesString() ?? "";
                        StageList[i].Distance.text = stages[i].GetFormattedStageDistance() ?? "";

                        // Enable/Disable the repairsIcon
                        StageList[i].RepairsIcon.enabled = GameModeManager.GetRallyDataCurrentGameMode().DoRepairsOnCurrentStage(i);
                    }
                    
                    // Update the standing label
                    UpdateStandings(i);

                    if (i > currentStage)
                    {
                        StageList[i].SetToFaded();
                    }
                }
                else
                {
                    StageList[i].Disable();
                }
            }
        }
    }
    /// <summary>
    /// Writes the standing for row i. In career and custom modes it shows the first driver's
    /// StageRanks[i] for the current rally, or "-" when there are no drivers or the rank is 0.
    /// Every other mode gets an empty label. StageRanks must hold at least as many entries as there
    /// are stages.
    /// </summary>
    private void UpdateStandings(int i)
    {
            if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER || GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
            {
                if (GameModeManager.GetSeasonDataCurrentGameMode().DriverList.Count > 0)
                {
                    if (GameModeManager.GetSeasonDataCurrentGameMode().DriverList[0].GetResultsForCurrentRally().StageRanks[i] != 0)
                    {

                        StageList[i].Standing.text = GameModeManager.GetSeasonDataCurrentGameMode().DriverList[0].GetResultsForCurrentRally().StageRanks[i] + "";
                    }
                    else
                    {
                        StageList[i].Standing.text = "-";
                    }
                }
                else
                {
                    StageList[i].Standing.text = "-";
                }
            }
            else
            {
                StageList[i].Standing.text = string.Empty;
            }
    }
}
