/*
 * Button handlers for the rally-in-progress prompt: open the custom event panel after setting up
 * custom-mode rally data, resume by loading the next stage, or reset the custom event to start
 * over.
 */
using UnityEngine;

public class CheckRallyInProgress : MonoBehaviour
{
	public Panel CustomEventPanel;
	public Panel PromptRallyInProgressPanel;

	public void DoCheckFromCustomEvent()
    {
		GameModeManager.RallyManager.InitRallyData(GameModeManager.GAME_MODES.CUSTOM, null);
		GameEntryPoint.PanelManager.AddPanelAddToHistory(CustomEventPanel);
		GameModeManager.RallyManager.ResetCustomEvent();
	}

	public void ResumeRallyInProgress()
	{
		print("-------------------Resuming rally in progress-------------");
		GameModeManager.RallyManager.LoadNextStage(true, false);
	}

	public void StartNewRally()
	{
		GameModeManager.RallyManager.ResetCustomEvent();
	}
}
