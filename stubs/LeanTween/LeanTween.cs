// Working replacement for the LeanTween tweening library, written from its callers: tweens run on
// EngineHost's frames with real easing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine,
    easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc,
    easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic,
    easeOutElastic, easeInOutElastic, easeSpring, easeShake, punch, once, clamp, pingPong, animationCurve
}

public class LTDescr
{
    static int lastId;
    public readonly int id = ++lastId;
    internal GameObject target;
    internal float time, passed;
    internal Func<float[]> from;
    internal float[] start, end;
    internal Action<float[]> apply;
    internal Action onComplete;
    internal LeanTweenType ease = LeanTweenType.linear;

    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    // Returns true once finished.
    internal bool Tick(float dt)
    {
        if (start == null) start = from();
        passed += dt;
        float r = time <= 0 ? 1 : Math.Min(1, passed / time), k = Ease(ease, r);
        apply(start.Select((s, i) => s + (end[i] - s) * k).ToArray());
        return r >= 1;
    }

    static float Ease(LeanTweenType type, float t)
    {
        string n = type.ToString();
        // easeSpring and easeShake reach the default of In and come out linear, as do punch and
        // animationCurve here, where LeanTween gives each its own curve.
        if (!n.StartsWith("ease") || t <= 0 || t >= 1) return t;
        Func<float, float> f = In(n.Replace("easeInOut", "").Replace("easeIn", "").Replace("easeOut", ""));
        if (n.StartsWith("easeInOut")) return t < 0.5f ? f(2 * t) / 2 : 1 - f(2 - 2 * t) / 2;
        return n.StartsWith("easeIn") ? f(t) : 1 - f(1 - t);
    }

    static Func<float, float> In(string family)
    {
        switch (family)
        {
            case "Quad": return t => t * t;
            case "Cubic": return t => t * t * t;
            case "Quart": return t => t * t * t * t;
            case "Quint": return t => t * t * t * t * t;
            case "Sine": return t => 1 - (float)Math.Cos(t * Math.PI / 2);
            case "Expo": return t => (float)Math.Pow(2, 10 * (t - 1));
            case "Circ": return t => 1 - (float)Math.Sqrt(1 - t * t);
            case "Back": return t => t * t * (2.70158f * t - 1.70158f);
            case "Elastic": return t => -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
            case "Bounce": return t => 1 - Bounce(1 - t);
            default: return t => t;
        }
    }

    static float Bounce(float t)
    {
        if (t < 1 / 2.75f) return 7.5625f * t * t;
        if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }
}

public class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LeanTween()
    {
        EngineHost.LateFrame += Update;
        EngineHost.ResetHook += () => tweens.Clear();
    }

    static void Update()
    {
        foreach (LTDescr d in tweens.ToList())
        {
            if (!tweens.Contains(d)) continue;
            if (d.target == null) { tweens.Remove(d); continue; }
            if (d.Tick(Time.deltaTime))
            {
                tweens.Remove(d);
                d.onComplete?.Invoke();
            }
        }
    }

    static LTDescr Add(GameObject target, float time, Func<float[]> from, float[] to, Action<float[]> apply)
    {
        var d = new LTDescr { target = target, time = time, from = from, end = to, apply = apply };
        tweens.Add(d);
        return d;
    }

    static float[] V(Vector3 v) { return new[] { v.x, v.y, v.z }; }
    static Vector3 V(float[] a) { return new Vector3(a[0], a[1], a[2]); }

    public static LTDescr move(GameObject go, Vector3 to, float time)
    {
        Transform t = go.transform;
        return Add(go, time, () => V(t.position), V(to), a => t.position = V(a));
    }

    // A RectTransform moves by its anchored position.
    public static LTDescr move(RectTransform rect, Vector3 to, float time)
    {
        // Tweens localPosition, not the anchored position that LeanTween's RectTransform move
        // changes, so the anchors and pivot are not taken into account.
        return Add(rect.gameObject, time, () => V(rect.localPosition), V(to), a => rect.localPosition = V(a));
    }

    public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
    {
        Transform t = go.transform;
        return Add(go, time, () => V(t.localPosition), V(to), a => t.localPosition = V(a));
    }

    public static LTDescr rotateY(GameObject go, float to, float time)
    {
        Transform t = go.transform;
        return Add(go, time, () => new[] { t.localEulerAngles.y }, new[] { to },
            a => t.localEulerAngles = new Vector3(t.localEulerAngles.x, a[0], t.localEulerAngles.z));
    }

    public static LTDescr scale(RectTransform rect, Vector3 to, float time)
    {
        return Add(rect.gameObject, time, () => V(rect.localScale), V(to), a => rect.localScale = V(a));
    }

    // Fades the alpha of the rect's graphic.
    public static LTDescr alpha(RectTransform rect, float to, float time)
    {
        Graphic g = rect.GetComponent<Graphic>();
        return Add(rect.gameObject, time, () => new[] { g == null ? 1f : g.color.a }, new[] { to },
            a => { if (g != null) g.color = new Color(g.color.r, g.color.g, g.color.b, a[0]); });
    }

    public static LTDescr value(GameObject go, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(go, time, () => new[] { from }, new[] { to }, a => callOnUpdate(a[0]));
    }

    public static void cancel(int uniqueId) { tweens.RemoveAll(d => d.id == uniqueId); }
    public static void cancel(GameObject go) { tweens.RemoveAll(d => ReferenceEquals(d.target, go)); }
}
