// Stand-in for the NGUI plug-in: event delegates, listeners, buttons and the click entry.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A callback kept in a list: either a delegate or a target behaviour and a method name.</summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    Callback mCachedCallback;

    public bool oneShot;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        mCachedCallback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public MonoBehaviour target
    {
        get { return mTarget; }
    }

    public string methodName
    {
        get { return mMethodName; }
    }

    public bool isValid
    {
        get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
    }

    public bool Execute()
    {
        if (mCachedCallback != null)
        {
            mCachedCallback();
            return true;
        }
        if (mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            mTarget.SendMessage(mMethodName);
            return true;
        }
        return false;
    }

    bool Matches(Callback call)
    {
        return mCachedCallback != null && mCachedCallback.Equals(call);
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count)
                break;
            if (list[i] != del)
                continue;
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            i++;
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return null;
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null)
            return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
            return null;
        foreach (EventDelegate existing in list)
            if (existing != null && existing.Matches(callback))
                return existing;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        Add(list, ev, ev != null && ev.oneShot);
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null || list.Contains(ev))
            return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Matches(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        return list != null && list.Remove(ev);
    }
}

/// <summary>Turns the events a UI object receives into delegates.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public object parameter;
    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null)
            onPress(gameObject, isPressed);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>Colours its target widget by state; only the normal colour is kept here.</summary>
public class UIButtonColor : MonoBehaviour
{
    public GameObject tweenTarget;
    [SerializeField] Color mDefaultColor = Color.white;
    bool mDefaultKept;

    void Awake()
    {
        KeepDefault();
    }

    void KeepDefault()
    {
        if (mDefaultKept)
            return;
        mDefaultKept = true;
        UIWidget w = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
        if (w != null)
            mDefaultColor = w.color;
    }

    /// <summary>The target's colour at rest; setting it recolours the target.</summary>
    public Color defaultColor
    {
        get
        {
            KeepDefault();
            return mDefaultColor;
        }
        set
        {
            KeepDefault();
            mDefaultColor = value;
            UIWidget w = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
            if (w != null)
                w.color = value;
        }
    }
}

/// <summary>A clickable widget: runs its onClick delegates and swaps its sprite.</summary>
public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    [SerializeField] string mNormalSprite;
    public string disabledSprite;
    [SerializeField] bool mEnabled = true;

    UISprite TargetSprite
    {
        get
        {
            GameObject target = tweenTarget != null ? tweenTarget : gameObject;
            return target.GetComponent<UISprite>();
        }
    }

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (mEnabled)
                SetSprite(value);
        }
    }

    /// <summary>Whether clicks reach the button: its own switch and its collider's.</summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled)
                return false;
            Collider col = GetComponent<Collider>();
            return col != null ? col.enabled : mEnabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null)
                col.enabled = value;
            if (mEnabled == value)
                return;
            mEnabled = value;
            SetSprite(value || string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite);
        }
    }

    internal bool touchable
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col != null ? col.enabled : mEnabled;
        }
    }

    void SetSprite(string sprite)
    {
        UISprite s = TargetSprite;
        if (s != null && !string.IsNullOrEmpty(sprite))
            s.spriteName = sprite;
    }

    void OnClick()
    {
        if (current != null || !isEnabled)
            return;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}

/// <summary>Where input reaches the UI. The player calls the static entries here.</summary>
public class UICamera : MonoBehaviour
{
    /// <summary>The touch being handled while a UI event is delivered.</summary>
    public class MouseOrTouch
    {
        public GameObject current;
        public GameObject pressed;
        public Vector2 pos;
    }

    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;

    /// <summary>
    /// Sends a press, a release and a click to go, as a tap on it would: every behaviour on the
    /// object gets OnPress(true), OnPress(false) and OnClick (UIEventListener, UIButton and the
    /// game's own OnClick methods). Nothing happens while the object cannot be touched (see
    /// Reachable).
    /// Returns whether the click was delivered.
    /// </summary>
    public static bool Click(GameObject go)
    {
        if (!Reachable(go))
            return false;
        MouseOrTouch touch = new MouseOrTouch();
        touch.current = go;
        touch.pressed = go;
        currentTouch = touch;
        hoveredObject = go;
        try
        {
            Notify(go, "OnPress", true);
            Notify(go, "OnPress", false);
            Notify(go, "OnClick", null);
        }
        finally
        {
            currentTouch = null;
        }
        selectedObject = go;
        return true;
    }

    /// <summary>Sends OnPress(isPressed) alone, as holding or releasing a finger on go would.</summary>
    public static bool Press(GameObject go, bool isPressed)
    {
        if (!Reachable(go))
            return false;
        MouseOrTouch touch = new MouseOrTouch();
        touch.current = go;
        touch.pressed = go;
        currentTouch = touch;
        try
        {
            Notify(go, "OnPress", isPressed);
        }
        finally
        {
            currentTouch = null;
        }
        return true;
    }

    /// <summary>
    /// Whether a touch can reach go: it is active, its collider (if any) is on, and a button on it
    /// has not been switched off (a switched-off button takes no touches, as its collider is off).
    /// </summary>
    public static bool Reachable(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
            return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled)
            return false;
        UIButton button = go.GetComponent<UIButton>();
        return button == null || button.touchable;
    }

    /// <summary>Sends a message to go's behaviours if go is still active.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
            go.SendMessage(funcName, obj);
    }
}
