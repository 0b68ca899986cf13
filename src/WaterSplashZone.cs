/*
 * Sets the player's in-water flag when an object on layer 9 enters this trigger, and clears it
 * when one leaves.
 */
using UnityEngine;

public class WaterSplashZone : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 9)
        {
            GameEntryPoint.EventManager.playerManager.isInWater = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 9)
        {
            GameEntryPoint.EventManager.playerManager.isInWater = false;
        }
    }

}
