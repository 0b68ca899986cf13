/*
 * Shows a prompt while a car is inside the view trigger. When player 0 presses the bound button
 * there, it hides the prompt and collects the parent view.
 */
using Rewired;
using UnityEngine;

public class ViewTrigger : MonoBehaviour
{
    ViewCollectableControl parentViewControl;
    private void Start()
    {
        this.parentViewControl = GetComponentInParent<ViewCollectableControl>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Car"))
        {
            GameEntryPoint.EventManager.hudManager.ShowViewActivateText();
        }

    }

    private void OnTriggerStay(Collider other)
    {
        // The PAUSED check blocks a second activation while the view event already has the stage
        // paused.
        if (other.gameObject.layer == LayerMask.NameToLayer("Car") &&
            ReInput.players.GetPlayer(0).GetButtonDown(64) &&
            GameEntryPoint.EventManager.status != EventStatusEnums.EventStatus.PAUSED)
        {
            GameEntryPoint.EventManager.hudManager.HideViewActivateText();
            this.parentViewControl.Collect();
        }
    }

    private void OnTriggerExit()
    {
        GameEntryPoint.EventManager.hudManager.HideViewActivateText();
    }
}
