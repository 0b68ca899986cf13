/*
 * Turns the light ten degrees per second about its local up axis, but deactivates itself in Start
 * unless the scenery weather is Night.
 */
using UnityEngine;

public class RotateLighthouseLight : MonoBehaviour
{
    private void Start()
    {
        if (GameEntryPoint.EventManager.sceneryManager.Weather != ConditionTypes.Weather.Night)
        {
            base.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        base.transform.Rotate(Vector3.up, 10f * Time.deltaTime);
    }
}
