/*
 * Spawns the ReverbZone audio prefab as a child of this object's transform when the object starts.
 */
using UnityEngine;

public class ReverbZoneSpawner : MonoBehaviour
{
    private const string PrefabName_ReverbZone = "ReverbZone";

    private void Start()
    {
        InstantiateReverbZone(PrefabName_ReverbZone, transform);
    }

    private void InstantiateReverbZone(string Path, Transform transform)
    {
        CarEffectPrefabSpawner.InstantiateGenericPrefab("Prefabs/CarEffects/Audio/" + Path, transform);
    }
}
