using UnityEngine;

/*
 * Safely resets the car to the last point the car was at while on track to correct an issue
 * where the car goes off of the map
 */
public class ResetOutOfBoundsCar : MonoBehaviour
{
    /// <summary>
    /// Any collider entering fires this. Only a car during a running event gets the penalised
    /// reset. A car entering at any other time goes to the default spawn; other colliders reset
    /// nothing.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        MonoBehaviour.print("Hard Resetting Car");
        if (GameEntryPoint.EventManager.playerManager != null)
        {
            if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY && other.CompareTag("Car"))
            {
                GameEntryPoint.EventManager.outOfBoundsManager.HardReset();
            }
            else if (other.CompareTag("Car"))
            {
                GameEntryPoint.EventManager.playerManager.ResetCarToDefaultSpawnPosition();
            }
        }
    }
}
