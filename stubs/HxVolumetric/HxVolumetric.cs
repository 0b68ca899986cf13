// Stand-in for the Hx volumetric lighting asset: the camera effect and per-light settings keep what is set.
using UnityEngine;

public class HxVolumetricCamera : MonoBehaviour
{
    public enum Resolution
    {
        full,
        half,
        quarter
    }

    public Resolution resolution = Resolution.half;
    public int SampleCount = 4;
    public int DirectionalSampleCount = 8;
}

public class HxVolumetricLight : MonoBehaviour
{
    public float Intensity = 1f;
}
