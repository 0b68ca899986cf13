using UnityEngine;

/*
 * Safely resets the car to the last point the car was at while on track to correct an issue
 * where the car goes off of the map
 */
public class ResetOutOfBoundsCar : MonoBehaviour
{
    /// <summary>
    /// Any collider entering fires this. Only a car during a running event gets the penalised
    /// reset. Any other entry sends the car to the default spawn.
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
            else
            {
                GameEntryPoint.EventManager.playerManager.ResetCarToDefaultSpawnPosition();
            }
        }
    }
}
