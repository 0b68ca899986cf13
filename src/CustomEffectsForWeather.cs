/*
 * Holds per-scene fog, skybox and ambient lighting values for the inspector, and nothing here
 * applies them. Only one such component is allowed per object.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class CustomEffectsForWeather : MonoBehaviour
{
    public bool isFogEnabled;
    [Range(0f, 100f)]
    public float FogStartDistance;
    [Range(0f, 300f)]
    public float FogEndDistance;
    public Material SkyboxMaterial;
    public Color AmbientColor = Color.blue / 3f;
    public FogModes fogmode = FogModes.ExponentialSquared;
    [Range(0.0001f, 0.1f)]
    public float FogDensity = 0.004f;
    public Color FogColor = Color.white;
    public bool IsSkyboxExcludedFromFog = true;
    public bool IsUsingSkyboxAmbientColor = true;
    [Range(0f, 8f)]
    public float ambientSkyBoxAmount = 1f;

    public enum FogModes
    {
        /// <summary>
        /// Explicit values keep each mode's number fixed even if the members are reordered.
        /// </summary>
        Linear = 0,
        Exponential = 1,
        ExponentialSquared = 2
    }
}
