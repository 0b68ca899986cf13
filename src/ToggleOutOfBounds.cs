using UnityEngine;

public class ToggleOutOfBounds : MonoBehaviour
{
    /// <summary>
    /// Any collider entering flips OutOfBoundsManager's disabled flag; no tag is checked.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        GameEntryPoint.EventManager.outOfBoundsManager.ToggleDisabled();
    }
}
