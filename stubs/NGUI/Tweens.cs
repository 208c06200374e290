// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenAlpha, TweenColor): while enabled,
// its factor runs 0..1 over duration seconds after delay, applying from/to; the tween then disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    /// <summary>When the tween finishes, callWhenFinished is sent to eventReceiver.</summary>
    public GameObject eventReceiver;
    public string callWhenFinished;

    bool mStarted;
    float mWait;
    float mFactor;

    public void Reset()
    {
        mStarted = false;
        mFactor = 0f;
        Sample(0f);
    }

    protected void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mWait = delay;
        }
        if (mWait > 0f)
        {
            mWait -= dt;
            return;
        }
        // Progress here is always linear and runs forward once, while NGUI's tweens also offer
        // easing methods and loop and ping-pong styles.
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + dt / duration) : 1f;
        Sample(mFactor);
        if (mFactor < 1f) return;
        enabled = false;
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float factor)
    {
        transform.localScale = Vector3.Lerp(from, to, factor);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float factor)
    {
        float a = Mathf.Lerp(from, to, factor);
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
        {
            Color c = w.color;
            c.a = a;
            w.color = c;
        }
        else
        {
            UIPanel p = GetComponent<UIPanel>();
            if (p != null) p.alpha = a;
        }
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void Sample(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        // Only a widget is tinted here, whereas NGUI's TweenColor also drives a light or a
        // renderer's material.
        if (w != null) w.color = from * (1f - factor) + to * factor;
    }
}
