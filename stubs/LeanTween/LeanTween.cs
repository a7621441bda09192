// Stand-in for LeanTween (tweening library): moves and turns objects, and calls back after a delay,
// over the engine's frames. Linear, or mapped by the ease curve when one is set; a tween whose
// object was destroyed is dropped; onComplete is called once, at the end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static LeanTweenDriver driver;

    public static LTDescr moveY(RectTransform rectTrans, float to, float time)
    {
        float from = rectTrans.anchoredPosition.y;
        return Add(rectTrans, time, p => { Vector2 a = rectTrans.anchoredPosition; a.y = from + (to - from) * p; rectTrans.anchoredPosition = a; });
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        float from = t.localPosition.y;
        return Add(gameObject, time, p => t.localPosition = new Vector3(t.localPosition.x, from + (to - from) * p, t.localPosition.z));
    }

    public static LTDescr rotateZ(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        float from = t.localEulerAngles.z;
        return Add(gameObject, time, p => { Vector3 e = t.localEulerAngles; e.z = from + (to - from) * p; t.localEulerAngles = e; });
    }

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        return Add(null, delayTime, null).setOnComplete(callback);
    }

    private static LTDescr Add(UnityEngine.Object target, float time, Action<float> apply)
    {
        if (!driver)
        {
            tweens.Clear();
            var go = new GameObject("~LeanTween");
            UnityEngine.Object.DontDestroyOnLoad(go);
            driver = go.AddComponent<LeanTweenDriver>();
        }
        var d = new LTDescr { target = target, time = time, apply = apply };
        tweens.Add(d);
        return d;
    }

    internal static void Step(float dt)
    {
        foreach (LTDescr d in tweens.ToList())
        {
            if (!ReferenceEquals(d.target, null) && !d.target) { tweens.Remove(d); continue; }
            d.passed += dt;
            float p = d.time <= 0f ? 1f : Mathf.Clamp01(d.passed / d.time);
            if (d.apply != null) d.apply(d.ease != null ? d.ease.Evaluate(p) : p);
            if (p < 1f) continue;
            tweens.Remove(d);
            if (d.onComplete != null) d.onComplete();
        }
    }
}

public class LTDescr
{
    internal UnityEngine.Object target;
    internal float time, passed;
    internal Action<float> apply;
    internal AnimationCurve ease;
    internal Action onComplete;

    public LTDescr setEase(AnimationCurve easeCurve) { ease = easeCurve; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
}

// Runs the tweens once a frame; made on first use, on an object that survives scene loads.
internal class LeanTweenDriver : MonoBehaviour
{
    private void Update() { LeanTween.Step(Time.deltaTime); }
}
