// Stand-in for Amplify Occlusion (screen-space ambient occlusion): the camera effect keeps its fade, downsampling and sample count.
using UnityEngine;

namespace AmplifyOcclusion
{
    public enum SampleCountLevel
    {
        Low,
        Medium,
        High,
        VeryHigh
    }
}

public class AmplifyOcclusionEffect : MonoBehaviour
{
    public float FadeStart = 100f;
    public bool Downsample;
    public AmplifyOcclusion.SampleCountLevel SampleCount = AmplifyOcclusion.SampleCountLevel.Medium;
}
