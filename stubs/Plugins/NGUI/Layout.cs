// Stand-in for the NGUI plug-in: panels, the root, grids, scroll views and scroll bars.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Draws the widgets under it; keeps its depth, order, alpha and clipping.</summary>
public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] int mSortingOrder;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipOffset;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int sortingOrder
    {
        get { return mSortingOrder; }
        set { mSortingOrder = value; }
    }

    /// <summary>Centre x, y and size z, w of the clipped area.</summary>
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }
}

/// <summary>The top of a UI tree; the windows live under it.</summary>
public class UIRoot : MonoBehaviour
{
    public static List<UIRoot> list = new List<UIRoot>();

    public int manualWidth = 1280;
    public int manualHeight = 720;

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }
}

/// <summary>Lays its children out in rows or columns of fixed-size cells.</summary>
public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    public bool repositionNow
    {
        set
        {
            if (value)
                enabled = true;
        }
    }

    void Start()
    {
        Reposition();
        enabled = false;
    }

    void Update()
    {
        Reposition();
        enabled = false;
    }

    public List<Transform> GetChildList()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                children.Add(t);
        }
        if (sorting == Sorting.Alphabetic)
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal)
            children.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical)
            children.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        else if (sorting == Sorting.Custom && onCustomSort != null)
            children.Sort(onCustomSort);
        return children;
    }

    /// <summary>Puts each child in its cell: left to right, then down (or down, then right).</summary>
    public void Reposition()
    {
        List<Transform> children = GetChildList();
        int x = 0;
        int y = 0;
        foreach (Transform t in children)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null)
            onReposition();
    }
}

/// <summary>A panel whose content can be dragged; keeps its position and movement.</summary>
public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public Movement movement = Movement.Horizontal;
    /// <summary>When set, the content's local position stays between minPosition and maxPosition.</summary>
    public bool enableEdgeLimit;
    public Vector3 minPosition;
    public Vector3 maxPosition;
    bool mStartKept;
    Vector3 mStartPosition;
    Vector2 mStartOffset;

    UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    void Awake()
    {
        KeepStart();
    }

    void KeepStart()
    {
        if (mStartKept)
            return;
        mStartKept = true;
        mStartPosition = transform.localPosition;
        UIPanel p = panel;
        if (p != null)
            mStartOffset = p.clipOffset;
    }

    /// <summary>Moves the content back to where it started (its top or left edge in view).</summary>
    public void ResetPosition()
    {
        KeepStart();
        SpringPanel spring = GetComponent<SpringPanel>();
        if (spring != null)
            spring.enabled = false;
        transform.localPosition = mStartPosition;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = mStartOffset;
    }

    /// <summary>Moves the content by a local offset, the panel's clipping following it.</summary>
    public void MoveRelative(Vector3 relative)
    {
        KeepStart();
        Vector3 before = transform.localPosition;
        Vector3 after = before + relative;
        if (enableEdgeLimit)
            after = new Vector3(Mathf.Clamp(after.x, minPosition.x, maxPosition.x), Mathf.Clamp(after.y, minPosition.y, maxPosition.y), Mathf.Clamp(after.z, minPosition.z, maxPosition.z));
        relative = after - before;
        transform.localPosition = after;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }
}

/// <summary>Lets a drag that starts on this object move the scroll view above it.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void Start()
    {
        if (scrollView == null)
            scrollView = GetComponentInParent<UIScrollView>();
    }
}

/// <summary>A scroll bar: a value from 0 to 1 with change delegates.</summary>
public class UIScrollBar : MonoBehaviour
{
    public static UIScrollBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] float mValue;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v)
                return;
            mValue = v;
            UIScrollBar before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}

/// <summary>Moves a scroll view's content to a target position over a few frames.</summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target = Vector3.zero;
    public float strength = 10f;

    void Update()
    {
        Vector3 before = transform.localPosition;
        float t = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
        Vector3 after = Vector3.Lerp(before, target, t);
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
        }
        UIScrollView scroll = GetComponent<UIScrollView>();
        if (scroll != null)
            scroll.MoveRelative(after - before);
        else
            transform.localPosition = after;
        if (enabled && transform.localPosition == before)
            enabled = false;
    }
}
