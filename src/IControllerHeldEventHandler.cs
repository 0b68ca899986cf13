/*
 * Adds held left and right to the controller press events.
 */
using UnityEngine.EventSystems;

public interface IControllerHeldEventHandler : IControllerEventHandler
{
    void LeftHeldEvent();
    void RightHeldEvent();
}
