/*
 * Sets a gate's direction lamps to start or finish and calls GiveControlToPlayer when a layer 9
 * object enters during an underway event. Start collects the materials of child renderers using
 * the red-green switch shader. It enables the start keyword if the player is within 20 units and
 * otherwise disables it. The trigger acts once until ResetForRestartStage re-enables the collider.
 */
using UnityEngine;

public class TimingGate : MonoBehaviour
{
    private string shaderKeyword = "_ISSTARTGATE_ON";

    private System.Collections.Generic.List<Material> DirectionLampMaterials;

    private void Start()
    {
        DirectionLampMaterials = new System.Collections.Generic.List<Material>();
        foreach (MeshRenderer renderer in GetComponentsInChildren<MeshRenderer>())
        {
            if (renderer.sharedMaterial.shader.name == "Custom/Environment/EmmissiveRedGreenSwitch")
            {
                // Reading renderer.material gives each renderer its own material instance, so
                // toggling the keyword changes only this gate's lamps.
                DirectionLampMaterials.Add(renderer.material);
            }
        }

        SetColors();
    }

    private void SetColors()
    {
        if (DirectionLampMaterials.Count < 1)
            return;

        if (Vector3.Distance(GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position, transform.position) < 20f)
        {
            SetToStartGateColors();
        }
        else
        {
            SetToFinishGateColors();
        }
    }

    private void SetToFinishGateColors()
    {
        foreach (Material material in DirectionLampMaterials)
        {
            material.DisableKeyword(shaderKeyword);
        }
    }

    private void SetToStartGateColors()
    {
        foreach (Material material in DirectionLampMaterials)
        {
            material.EnableKeyword(shaderKeyword);
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY && collider.gameObject.layer == 9)
        {
            GameEntryPoint.EventManager.GiveControlToPlayer(true);
            // Disabling the collider stops further trigger calls until ResetForRestartStage.
            GetComponent<Collider>().enabled = false;
        }
    }

    public void ResetForRestartStage()
    {
        GetComponent<Collider>().enabled = true;
    }
}
