// Stand-in for EZ Camera Shake: the shaker on the camera keeps the shakes it was asked for until each has faded in and out.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        private readonly List<float> shakeTimesLeft = new List<float>();

        protected virtual void Awake()
        {
            Instance = this;
        }

        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            shakeTimesLeft.Add(fadeInTime + fadeOutTime);
        }

        protected virtual void Update()
        {
            for (int i = shakeTimesLeft.Count - 1; i >= 0; i--)
            {
                shakeTimesLeft[i] -= Time.deltaTime;
                if (shakeTimesLeft[i] <= 0f)
                {
                    shakeTimesLeft.RemoveAt(i);
                }
            }
        }
    }
}
