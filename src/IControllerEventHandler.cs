/*
 * Interface for a selectable that takes controller left, right and shuffle presses.
 */
using UnityEngine.EventSystems;

public interface IControllerEventHandler : IEventSystemHandler
{
    void LeftSelectedEvent();
    void RightSelectedEvent();
    void ShuffleButtonEvent();
}
