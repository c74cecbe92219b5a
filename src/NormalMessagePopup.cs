using System;
using System.Collections;
using FensaVel.UI;
using UnityEngine;

/// <summary>
/// A question with yes and no: yes runs "action_yes" and closes; no and close run "action_no"
/// (if given) and close, never the yes action. "content" is the question.
/// </summary>
public class NormalMessagePopup : MMUIBaseWindow
{
    UILabel label_content;
    GameObject btn_yes;
    GameObject btn_no;
    GameObject btn_close;

    Action yesAction;
    Action noAction;

    public override void LoadContent()
    {
        label_content = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");
        btn_yes = MMUIHelper.FindDeepChild(gameObject, "btn_yes").gameObject;
        btn_no = MMUIHelper.FindDeepChild(gameObject, "btn_no").gameObject;
        btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        UIEventListener.Get(btn_yes).onClick = OnYes;
        UIEventListener.Get(btn_no).onClick = OnNo;
        // Closing counts as no: it runs action_no, never the yes action.
        UIEventListener.Get(btn_close).onClick = OnNo;
    }

    public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        base.OnWindowOpen(hash, windowInfoData);
        // With no "content" the label is emptied, so text from an earlier open does not remain.
        label_content.text = hash.Contains("content") ? hash["content"].ToString() : "";
        // A Hashtable gives null for a missing key, so without an action the button only closes.
        yesAction = hash["action_yes"] as Action;
        noAction = hash["action_no"] as Action;
    }

    void OnYes(GameObject btn)
    {
        // The action is copied first because Close clears both fields; it then runs after the
        // window has closed.
        Action action = yesAction;
        Close();
        if (action != null)
        {
            action();
        }
    }

    void OnNo(GameObject btn)
    {
        Action action = noAction;
        Close();
        if (action != null)
        {
            action();
        }
    }

    void Close()
    {
        yesAction = null;
        noAction = null;
        Singleton<MMUIManager>.Instance.CloseWindow("NormalMessagePopup");
    }
}
