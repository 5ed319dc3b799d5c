// Stand-in for LeanTween: a tween moves its transform to the target over its duration on the
// frame loop, eased as asked.
using System;
using UnityEngine;

public class LTDescr
{
    internal Func<float, float> ease = t => t;

    public LTDescr setEaseOutQuart()
    {
        ease = t => 1 - (float)Math.Pow(1 - t, 4);
        return this;
    }
}

public static class LeanTweenExt
{
    static LTDescr Run(Transform target, float time, Action<float> apply)
    {
        var descr = new LTDescr();
        float elapsed = 0;
        Action tick = null;
        tick = () =>
        {
            elapsed += Time.deltaTime;
            float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
            if (target != null)
            {
                apply(descr.ease(t));
            }
            if (t >= 1 || target == null)
            {
                Engine.frameTickers.Remove(tick);
            }
        };
        Engine.frameTickers.Add(tick);
        return descr;
    }

    public static LTDescr LeanScale(this Transform transform, Vector3 to, float time)
    {
        Vector3 from = transform.localScale;
        return Run(transform, time, t => transform.localScale = Vector3.Lerp(from, to, t));
    }

    public static LTDescr LeanMoveLocalX(this Transform transform, float to, float time)
    {
        float from = transform.localPosition.x;
        return Run(transform, time, t =>
        {
            Vector3 p = transform.localPosition;
            p.x = from + (to - from) * t;
            transform.localPosition = p;
        });
    }
}
