// Stand-in for the NGUI plug-in: text input fields.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A text field: keeps its value and shows it on its label (or the label's first text while empty).
/// The player types into it through the static Submit entry.
/// </summary>
public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public int characterLimit;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] protected string mValue = "";
    [SerializeField] protected string mDefaultText;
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
        if (label == null)
            label = GetComponentInChildren<UILabel>(true);
        if (mDefaultText == null && label != null)
            mDefaultText = label.text;
    }

    public string defaultText
    {
        get
        {
            KeepDefault();
            return mDefaultText;
        }
        set
        {
            KeepDefault();
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public string value
    {
        get { return mValue; }
        set
        {
            KeepDefault();
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit)
                v = v.Substring(0, characterLimit);
            if (mValue == v)
                return;
            mValue = v;
            UpdateLabel();
            UIInput before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }

    void UpdateLabel()
    {
        if (label != null)
            label.text = string.IsNullOrEmpty(mValue) ? mDefaultText ?? "" : mValue;
    }

    /// <summary>Runs the onSubmit delegates, as pressing return in the field does.</summary>
    public void Submit()
    {
        UIInput before = current;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = before;
    }

    /// <summary>
    /// The player's entry: types text into the UIInput on go (or under it) and submits it.
    /// Returns false when there is no active input there.
    /// </summary>
    public static bool Submit(GameObject go, string text)
    {
        if (go == null || !go.activeInHierarchy)
            return false;
        UIInput input = go.GetComponent<UIInput>() ?? go.GetComponentInChildren<UIInput>();
        if (input == null)
            return false;
        input.value = text;
        input.Submit();
        return true;
    }
}
