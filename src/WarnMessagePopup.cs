using System;
using System.Collections;
using FensaVel.UI;
using UnityEngine;

/// <summary>
/// A warning with one confirm button: confirm runs "action_confirm" and closes. "content" is the
/// warning.
/// </summary>
public class WarnMessagePopup : MMUIBaseWindow
{
    UILabel label_content;
    GameObject btn_confirm;

    Action confirmAction;

    public override void LoadContent()
    {
        label_content = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");
        btn_confirm = MMUIHelper.FindDeepChild(gameObject, "btn_confirm").gameObject;
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        UIEventListener.Get(btn_confirm).onClick = OnConfirm;
    }

    public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        base.OnWindowOpen(hash, windowInfoData);
        // With no "content" the label is emptied rather than keeping the earlier warning.
        label_content.text = hash.Contains("content") ? hash["content"].ToString() : "";
        // A missing key gives null here, so confirm then only closes.
        confirmAction = hash["action_confirm"] as Action;
    }

    void OnConfirm(GameObject btn)
    {
        // The action is taken and cleared before the window closes, and it runs only after the
        // window has closed.
        Action action = confirmAction;
        confirmAction = null;
        Singleton<MMUIManager>.Instance.CloseWindow("WarnMessagePopup");
        if (action != null)
        {
            action();
        }
    }
}
