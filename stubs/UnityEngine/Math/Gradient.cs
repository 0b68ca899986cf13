// Stand-in for UnityEngine.Gradient: colour and alpha keys blended linearly, white by default as in Unity.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }

    [Serializable]
    public class Gradient
    {
        /// <summary>
        /// These are public array fields, so editing an element changes the gradient; in Unity
        /// colorKeys and alphaKeys return copies, and only assigning a new array takes effect.
        /// </summary>
        public GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        /// <summary>
        /// Always blends linearly between keys; Unity's Gradient also has a Fixed mode that steps
        /// from key to key.
        /// </summary>
        public Color Evaluate(float time)
        {
            Color c = Color.white;
            if (colorKeys.Length > 0)
            {
                int i = 0;
                while (i < colorKeys.Length - 1 && colorKeys[i + 1].time < time)
                {
                    i++;
                }
                GradientColorKey k0 = colorKeys[i];
                GradientColorKey k1 = colorKeys[Math.Min(i + 1, colorKeys.Length - 1)];
                float t = k1.time > k0.time ? Mathf.Clamp01((time - k0.time) / (k1.time - k0.time)) : 0f;
                c = new Color(k0.color.r + (k1.color.r - k0.color.r) * t, k0.color.g + (k1.color.g - k0.color.g) * t, k0.color.b + (k1.color.b - k0.color.b) * t);
            }
            if (alphaKeys.Length > 0)
            {
                int i = 0;
                while (i < alphaKeys.Length - 1 && alphaKeys[i + 1].time < time)
                {
                    i++;
                }
                GradientAlphaKey k0 = alphaKeys[i];
                GradientAlphaKey k1 = alphaKeys[Math.Min(i + 1, alphaKeys.Length - 1)];
                float t = k1.time > k0.time ? Mathf.Clamp01((time - k0.time) / (k1.time - k0.time)) : 0f;
                c.a = k0.alpha + (k1.alpha - k0.alpha) * t;
            }
            return c;
        }
    }
}
