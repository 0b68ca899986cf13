/*
 * Runs the scenic view sequence. Entry fades the screen, moves the car to the view spot, pauses
 * the stage into photo mode at the view camera and shows how many views are collected. Exit fades
 * the screen, hides the view HUD and unpauses the stage.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class ViewEventManager : MonoBehaviour
{
    public void OnEnterViewEvent(Transform viewCarPosition, Transform viewCameraPosition)
    {
        StartCoroutine(EntryRoutine(viewCarPosition, viewCameraPosition));
    }

    public void OnExitViewEvent()
    {
        StartCoroutine(ExitRoutine());
    }

    private IEnumerator EntryRoutine(Transform viewCarPosition, Transform viewCameraPosition)
    {
        GameObject player = GameEntryPoint.EventManager.playerManager.PlayerObject;

        GameEntryPoint.EventManager.hudManager.FadeScreenInOutLonger();

        // A realtime wait, so the delay still passes when the time scale is 0.
        yield return new WaitForSecondsRealtime(0.5f);

        // move player
        GameEntryPoint.EventManager.playerManager.ResetCarVelocity();
        player.transform.position = viewCarPosition.position + Vector3.up * 0.75f;
        player.transform.eulerAngles = viewCarPosition.eulerAngles;
        GameEntryPoint.EventManager.playerManager.ClearSkidmarks();

        // pauses time
        GameEntryPoint.EventManager.ToggleStagePaused(GameEntryPoint.EventManager.pauseScreen.GetPanel());
        GameEntryPoint.EventManager.pauseScreen.EnterPhotoModeForView(viewCameraPosition);
        GameEntryPoint.EventManager.hudManager.ShowFreeroamViewHUD();

        AreaManager.Areas area = GameModeManager.FreeroamManager.RallyData.GetCurrentStage().Area;
        int numberCollectedInArea = GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.VIEW, area);
        int totalInArea = GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(CollectableManager.Collectables.VIEW);
        // All views count as done when the area count equals the type total, for example 4 of 4.
        bool areAllViewsInArea = numberCollectedInArea == totalInArea;
        GameEntryPoint.EventManager.hudManager.FreeroamViewHUD.DisplayViewCollectedPopup(numberCollectedInArea, areAllViewsInArea);

        GameEntryPoint.EventManager.hudManager.ShowViewExitPrompt();
    }

    private IEnumerator ExitRoutine()
    {
        print("exit routine started");
        GameEntryPoint.EventManager.hudManager.FadeScreenInOutLonger();
        GameEntryPoint.EventManager.hudManager.HideViewExitPrompt();
        GameEntryPoint.EventManager.hudManager.HideFreeroamViewHUD();

        yield return new WaitForSecondsRealtime(0.5f);

        // Panels must be popped before the toggle, because ToggleStagePaused resumes only with an
        // empty panel stack.
        GameEntryPoint.PanelManager.PopAllPanels();
        GameEntryPoint.EventManager.ToggleStagePaused(GameEntryPoint.EventManager.pauseScreen.GetPanel());


    }
}
