// Stand-in for NGUI's tweens (NGUI UI add-on): UITweener plays a factor from 0 to 1 (or back) over
// `duration` seconds of unscaled time while enabled, frame by frame in Update, and runs onFinished
// when a one-shot play ends; TweenPosition/TweenScale/TweenRotation apply it to the transform.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    /// <summary>This game's speed factor on the tween (1 = as set by duration).</summary>
    public float tweenSpeed = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float factor;
    float direction = 1f;

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }
    void Play(bool forward)
    {
        direction = forward ? 1f : -1f;
        enabled = true;
    }

    /// <summary>Back to the start of the current direction, applied at once.</summary>
    public void ResetToBeginning()
    {
        factor = direction > 0f ? 0f : 1f;
        OnUpdate(factor);
    }

    void Update()
    {
        var step = duration > 0f ? Time.unscaledDeltaTime * tweenSpeed / duration : 1f;
        factor += step * direction;
        bool finished = false;
        if (style == Style.PingPong)
        {
            if (factor > 1f) { factor = 2f - factor; direction = -1f; }
            if (factor < 0f) { factor = -factor; direction = 1f; }
        }
        else if (factor >= 1f || factor <= 0f)
        {
            factor = Mathf.Clamp(factor, 0f, 1f);
            finished = true;
        }
        OnUpdate(factor);
        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
    protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
    protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

/// <summary>Turns through the Euler angles from `from` to `to` (degrees).</summary>
public class TweenRotation : UITweener
{
    public Vector3 from, to;
    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }
    protected override void OnUpdate(float f) { value = Quaternion.Euler(from + (to - from) * f); }
}
