// Stand-in for the NGUI plug-in: tweens that move a value from `from` to `to` over time.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of all tweens: runs its factor from 0 to 1 (or back) over `duration` seconds in Update,
/// then runs onFinished and sends callWhenFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public static UITweener current;

    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;

    public float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * Mathf.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    /// <summary>Whether the tween now runs towards `to`.</summary>
    public bool isForward
    {
        get { return amountPerDelta > 0f; }
    }

    protected virtual void Start()
    {
        Update();
    }

    void Update()
    {
        // Scaled game time is always used, because ignoreTimeScale is never read; NGUI's tweens
        // use unscaled real time when it is set, so here such a tween still stops while
        // Time.timeScale is 0.
        float delta = Time.deltaTime;
        float time = Time.time;
        if (!mStarted)
        {
            delta = 0f;
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime)
            return;
        mFactor += duration == 0f ? 1f : amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f)
                mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current != this)
            {
                UITweener before = current;
                current = this;
                List<EventDelegate> running = onFinished;
                onFinished = new List<EventDelegate>();
                EventDelegate.Execute(running);
                foreach (EventDelegate ed in running)
                    if (ed != null && !ed.oneShot && !onFinished.Contains(ed))
                        onFinished.Add(ed);
                if (!string.IsNullOrEmpty(callWhenFinished))
                    (eventReceiver != null ? eventReceiver : gameObject).SendMessage(callWhenFinished, this);
                current = before;
            }
        }
        else
            Sample(mFactor, false);
    }

    void OnDisable()
    {
        mStarted = false;
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void SetOnFinished(EventDelegate del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    public void AddOnFinished(EventDelegate del)
    {
        EventDelegate.Add(onFinished, del);
    }

    public void RemoveOnFinished(EventDelegate del)
    {
        onFinished.Remove(del);
    }

    /// <summary>Applies the value for factor (0 = from, 1 = to) through the curve.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (animationCurve != null)
            val = animationCurve.Evaluate(val);
        OnUpdate(val, isFinished);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward)
            mAmountPerDelta = -mAmountPerDelta;
        if (!enabled)
        {
            enabled = true;
            mStarted = false;
        }
        Update();
    }

    /// <summary>Jumps back to the start of the current direction, without playing.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Toggle()
    {
        if (mFactor > 0f)
            mAmountPerDelta = -amountPerDelta;
        else
            mAmountPerDelta = Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public virtual void SetStartToCurrentValue()
    {
    }

    public virtual void SetEndToCurrentValue()
    {
    }

    /// <summary>Puts a tween of type T on go (or reuses it) and starts it towards its `to`.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        // This takes the first T on go whatever its tweenGroup, while NGUI's Begin reuses only a
        // tween in group 0 and otherwise adds a new one.
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        // The component's animationCurve is kept as it is, while NGUI's Begin sets it back to its
        // default curve.
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.onFinished.Clear();
        comp.enabled = true;
        return comp;
    }
}

/// <summary>
/// A tween between two values of T: `from`, `to` and the object's current value.
/// </summary>
public abstract class UITweener<T> : UITweener
{
    public T from;
    public T to;

    public abstract T value { get; set; }

    protected abstract T Lerp(T a, T b, float factor);

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Lerp(from, to, factor);
    }

    public override void SetStartToCurrentValue()
    {
        from = value;
    }

    public override void SetEndToCurrentValue()
    {
        to = value;
    }

    /// <summary>Starts a tween of type TTween on go from its current value to target; no duration jumps there.</summary>
    protected static TTween Begin<TTween>(GameObject go, float duration, T target) where TTween : UITweener<T>
    {
        TTween comp = Begin<TTween>(go, duration);
        comp.from = comp.value;
        comp.to = target;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

/// <summary>Moves the object's local position.</summary>
public class TweenPosition : UITweener<Vector3>
{
    public override Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override Vector3 Lerp(Vector3 a, Vector3 b, float factor)
    {
        return a * (1f - factor) + b * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        return Begin<TweenPosition>(go, duration, pos);
    }
}

/// <summary>Scales the object.</summary>
public class TweenScale : UITweener<Vector3>
{
    public TweenScale()
    {
        from = to = Vector3.one;
    }

    public override Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override Vector3 Lerp(Vector3 a, Vector3 b, float factor)
    {
        return a * (1f - factor) + b * factor;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        return Begin<TweenScale>(go, duration, scale);
    }
}

/// <summary>Turns the object through Euler angles.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        Vector3 euler = from * (1f - factor) + to * factor;
        value = Quaternion.Euler(euler.x, euler.y, euler.z);
    }

    public override void SetStartToCurrentValue()
    {
        from = value.eulerAngles;
    }

    public override void SetEndToCurrentValue()
    {
        to = value.eulerAngles;
    }
}

/// <summary>Fades the widget or panel on the object.</summary>
public class TweenAlpha : UITweener<float>
{
    public TweenAlpha()
    {
        from = to = 1f;
    }

    public override float value
    {
        get
        {
            UIRect rect = GetComponent<UIRect>();
            return rect != null ? rect.alpha : 1f;
        }
        set
        {
            UIRect rect = GetComponent<UIRect>();
            if (rect != null)
                rect.alpha = value;
        }
    }

    protected override float Lerp(float a, float b, float factor)
    {
        return Mathf.Lerp(a, b, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        return Begin<TweenAlpha>(go, duration, alpha);
    }
}

/// <summary>Changes the widget's colour.</summary>
public class TweenColor : UITweener<Color>
{
    public TweenColor()
    {
        from = to = Color.white;
    }

    public override Color value
    {
        get
        {
            UIWidget widget = GetComponent<UIWidget>();
            return widget != null ? widget.color : Color.white;
        }
        set
        {
            UIWidget widget = GetComponent<UIWidget>();
            if (widget != null)
                widget.color = value;
        }
    }

    protected override Color Lerp(Color a, Color b, float factor)
    {
        return new Color(Mathf.Lerp(a.r, b.r, factor), Mathf.Lerp(a.g, b.g, factor), Mathf.Lerp(a.b, b.b, factor), Mathf.Lerp(a.a, b.a, factor));
    }
}

/// <summary>Changes the widget's height.</summary>
public class TweenHeight : UITweener<int>
{
    public TweenHeight()
    {
        from = to = 100;
    }

    public override int value
    {
        get
        {
            UIWidget widget = GetComponent<UIWidget>();
            return widget != null ? widget.height : 0;
        }
        set
        {
            UIWidget widget = GetComponent<UIWidget>();
            if (widget != null)
                widget.height = value;
        }
    }

    protected override int Lerp(int a, int b, float factor)
    {
        return Mathf.RoundToInt(a * (1f - factor) + b * factor);
    }
}
