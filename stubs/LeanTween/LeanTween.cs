// Stand-in for LeanTween: a small tween engine driven by the engine's frames (scaled or unscaled time).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only some of LeanTween's easing types are defined here; the library also has others, such as
/// easeOutBack and easeOutBounce.
/// </summary>
public enum LeanTweenType
{
    linear,
    easeInQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeOutQuart,
    easeOutQuint,
    easeInOutQuint,
    easeInSine,
    easeOutSine,
    easeInExpo,
    easeOutExpo
}

/// <summary>
/// This descriptor offers only delay, time scale, an update callback and easing; LeanTween's also
/// has options such as setOnComplete and setLoopType.
/// </summary>
public class LTDescr
{
    private static int lastId;

    public readonly int id;
    internal readonly GameObject target;
    internal readonly float time;
    internal float delay;
    internal float passed;
    internal bool useUnscaledTime;
    internal bool started;
    internal bool finished;
    internal LeanTweenType easeType = LeanTweenType.linear;
    internal Action<float> onUpdateFloat;
    internal Func<Action<float>> onStart;
    private Action<float> apply;

    internal LTDescr(GameObject target, float time)
    {
        id = ++lastId;
        this.target = target;
        this.time = time;
    }

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public LTDescr setIgnoreTimeScale(bool useUnScaledTime)
    {
        useUnscaledTime = useUnScaledTime;
        return this;
    }

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        onUpdateFloat = onUpdate;
        return this;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        this.easeType = easeType;
        return this;
    }

    public LTDescr setEaseInQuad() { return setEase(LeanTweenType.easeInQuad); }
    public LTDescr setEaseInOutQuad() { return setEase(LeanTweenType.easeInOutQuad); }
    public LTDescr setEaseInCubic() { return setEase(LeanTweenType.easeInCubic); }
    public LTDescr setEaseOutCubic() { return setEase(LeanTweenType.easeOutCubic); }
    public LTDescr setEaseOutQuart() { return setEase(LeanTweenType.easeOutQuart); }
    public LTDescr setEaseOutQuint() { return setEase(LeanTweenType.easeOutQuint); }
    public LTDescr setEaseInOutQuint() { return setEase(LeanTweenType.easeInOutQuint); }
    public LTDescr setEaseInSine() { return setEase(LeanTweenType.easeInSine); }
    public LTDescr setEaseOutSine() { return setEase(LeanTweenType.easeOutSine); }
    public LTDescr setEaseInExpo() { return setEase(LeanTweenType.easeInExpo); }
    public LTDescr setEaseOutExpo() { return setEase(LeanTweenType.easeOutExpo); }

    // Advances the tween by one frame; returns false once it has finished.
    internal bool Step()
    {
        float dt = useUnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime;
        if (delay > 0f)
        {
            delay -= dt;
            if (delay > 0f)
            {
                return true;
            }
            dt = -delay;
            delay = 0f;
        }
        if (!started)
        {
            started = true;
            apply = onStart();
        }
        passed += dt;
        float ratio = time <= 0f || passed >= time ? 1f : passed / time;
        apply(Ease(easeType, ratio));
        return ratio < 1f;
    }

    private static float Ease(LeanTweenType type, float t)
    {
        switch (type)
        {
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutCubic: return 1f + (t - 1f) * (t - 1f) * (t - 1f);
            case LeanTweenType.easeOutQuart: return 1f - (float)Math.Pow(t - 1f, 4);
            case LeanTweenType.easeOutQuint: return 1f + (float)Math.Pow(t - 1f, 5);
            case LeanTweenType.easeInOutQuint: return t < 0.5f ? 16f * (float)Math.Pow(t, 5) : 1f + 16f * (float)Math.Pow(t - 1f, 5);
            case LeanTweenType.easeInSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
            case LeanTweenType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case LeanTweenType.easeInExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1f));
            case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
            default: return t;
        }
    }
}

public static class LeanTween
{
    /// <summary>
    /// Grows without limit here; LeanTween holds tweens in a pool of fixed size and logs an error
    /// once it is full.
    /// </summary>
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static LeanTweenDriver driver;

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        LTDescr d = Add(gameObject, time, null);
        d.onStart = () => r => d.onUpdateFloat?.Invoke(from + (to - from) * r);
        return d;
    }

    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float to, float time)
    {
        return Add(canvasGroup.gameObject, time, () =>
        {
            float from = canvasGroup.alpha;
            return r => canvasGroup.alpha = from + (to - from) * r;
        });
    }

    public static LTDescr alphaText(RectTransform rectTransform, float to, float time)
    {
        return AlphaGraphic(rectTransform.gameObject.GetComponent<Text>(), rectTransform.gameObject, to, time);
    }

    public static LTDescr alpha(RectTransform rectTransform, float to, float time)
    {
        return AlphaGraphic(rectTransform.gameObject.GetComponent<Image>(), rectTransform.gameObject, to, time);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            Vector3 from = t.position;
            return r => t.position = from + (to - from) * r;
        });
    }

    public static LTDescr move(GameObject gameObject, Transform to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            Vector3 from = t.position;
            return r => t.position = from + (to.position - from) * r;
        });
    }

    public static LTDescr move(RectTransform rectTransform, Vector3 to, float time)
    {
        return Add(rectTransform.gameObject, time, () =>
        {
            Vector3 from = rectTransform.anchoredPosition3D;
            return r => rectTransform.anchoredPosition3D = from + (to - from) * r;
        });
    }

    public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
    {
        return LocalAxis(gameObject, 0, to, time, false);
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        return LocalAxis(gameObject, 1, to, time, false);
    }

    public static LTDescr moveLocalZ(GameObject gameObject, float to, float time)
    {
        return LocalAxis(gameObject, 2, to, time, false);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            Vector3 from = t.localScale;
            return r => t.localScale = from + (to - from) * r;
        });
    }

    public static LTDescr scaleY(GameObject gameObject, float to, float time)
    {
        return LocalAxis(gameObject, 1, to, time, true);
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            Vector3 from = t.eulerAngles;
            Vector3 delta = new Vector3(DeltaAngle(from.x, to.x), DeltaAngle(from.y, to.y), DeltaAngle(from.z, to.z));
            return r => t.eulerAngles = from + delta * r;
        });
    }

    public static LTDescr rotateX(GameObject gameObject, float to, float time)
    {
        return RotateAxis(gameObject, 0, to, time);
    }

    public static LTDescr rotateY(GameObject gameObject, float to, float time)
    {
        return RotateAxis(gameObject, 1, to, time);
    }

    public static void cancel(GameObject gameObject)
    {
        foreach (LTDescr d in tweens)
        {
            if (d.target == gameObject)
            {
                d.finished = true;
            }
        }
        tweens.RemoveAll(d => d.finished);
    }

    public static void cancel(RectTransform rectTransform)
    {
        cancel(rectTransform.gameObject);
    }

    public static void cancel(int uniqueId)
    {
        foreach (LTDescr d in tweens)
        {
            if (d.id == uniqueId)
            {
                d.finished = true;
            }
        }
        tweens.RemoveAll(d => d.finished);
    }

    public static void cancelAll()
    {
        foreach (LTDescr d in tweens)
        {
            d.finished = true;
        }
        tweens.Clear();
    }

    public static bool isTweening(GameObject gameObject)
    {
        return tweens.Exists(d => !d.finished && d.target == gameObject);
    }

    internal static void Update()
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            if (!d.finished && (d.target == null || !d.Step()))
            {
                d.finished = true;
            }
        }
        tweens.RemoveAll(d => d.finished);
    }

    private static LTDescr Add(GameObject target, float time, Func<Action<float>> onStart)
    {
        if (driver == null)
        {
            // The driver was never made or was destroyed with the engine's objects: start afresh.
            tweens.Clear();
            GameObject host = new GameObject("~LeanTween");
            host.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(host);
            driver = host.AddComponent<LeanTweenDriver>();
        }
        // A new descriptor for every tween here, whereas LeanTween reuses the descriptors in its
        // pool once their tweens end.
        LTDescr d = new LTDescr(target, time);
        d.onStart = onStart;
        tweens.Add(d);
        return d;
    }

    private static LTDescr AlphaGraphic(Graphic graphic, GameObject target, float to, float time)
    {
        return Add(target, time, () =>
        {
            if (graphic == null)
            {
                return r => { };
            }
            float from = graphic.color.a;
            return r =>
            {
                Color c = graphic.color;
                graphic.color = new Color(c.r, c.g, c.b, from + (to - from) * r);
            };
        });
    }

    private static LTDescr LocalAxis(GameObject gameObject, int axis, float to, float time, bool scaleAxis)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            float from = Axis(scaleAxis ? t.localScale : t.localPosition, axis);
            return r =>
            {
                Vector3 v = WithAxis(scaleAxis ? t.localScale : t.localPosition, axis, from + (to - from) * r);
                if (scaleAxis)
                {
                    t.localScale = v;
                }
                else
                {
                    t.localPosition = v;
                }
            };
        });
    }

    private static LTDescr RotateAxis(GameObject gameObject, int axis, float to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            float from = Axis(t.eulerAngles, axis);
            float delta = DeltaAngle(from, to);
            return r => t.eulerAngles = WithAxis(t.eulerAngles, axis, from + delta * r);
        });
    }

    private static float Axis(Vector3 v, int axis)
    {
        return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }

    private static Vector3 WithAxis(Vector3 v, int axis, float value)
    {
        return new Vector3(axis == 0 ? value : v.x, axis == 1 ? value : v.y, axis == 2 ? value : v.z);
    }

    private static float DeltaAngle(float from, float to)
    {
        float d = (to - from) % 360f;
        if (d > 180f)
        {
            d -= 360f;
        }
        else if (d < -180f)
        {
            d += 360f;
        }
        return d;
    }
}

internal sealed class LeanTweenDriver : MonoBehaviour
{
    private void Update()
    {
        LeanTween.Update();
    }
}
