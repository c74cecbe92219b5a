/*
 * A generic text popup with a title, a body and an optional "go" button. OnWindowOpen clears the
 * previous callback and fills in whichever text entries are present. It then sizes the backgrounds
 * from the content label height, leaving room for the button only when a "yesAction" is supplied.
 * The close and go buttons both run ClosePage, which runs that action before closing, so the
 * action also fires on a plain close.
 */
using System;
using System.Collections;
using IxdeZo;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

public class NormalTextPopup : MMUIBaseWindow
{
    UILabel label_title;
    GameObject btn_close;
    UILabel label_content;
    GameObject contentBg;
    GameObject innerBg;
    GameObject btn_go;

    Action CloseCallBack;

    public override void LoadContent()
    {
        label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
        btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
        label_content = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");
        contentBg = MMUIHelper.FindDeepChild(gameObject, "contentBg").gameObject;
        innerBg = MMUIHelper.FindDeepChild(gameObject, "innerBg").gameObject;
        btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
    }

    public override void OnInitialize()
    {
        base.OnInitialize();

        UIEventListener.Get(btn_close).onClick = ClosePage;
        UIEventListener.Get(btn_go).onClick = ClosePage;
    }

    public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        // The callback is reset first so that an earlier open's action is not reused when the new
        // hash has none.
        CloseCallBack = null;

        base.OnWindowOpen(hash, windowInfoData);
        if (hash.Contains("Content"))
        {
            label_content.text = hash["Content"].ToString();
        }
        if (hash.Contains("Title"))
        {
            label_title.text = hash["Title"].ToString();
        }

        if(hash.Contains("yesAction"))
        {
            // With the button, a label height of 100 gives a content background of 100/2+57 = 107,
            // an inner background of 107+165 = 272, and a y offset of 136. Integer division makes
            // an odd height round down, so 101 also gives 50.
            contentBg.GetComponent<UIWidget>().height = label_content.GetComponent<UIWidget>().height / 2 + 57;
            innerBg.GetComponent<UIWidget>().height = contentBg.GetComponent<UIWidget>().height + 165;
            innerBg.transform.localPosition = new Vector3(0, innerBg.GetComponent<UIWidget>().height / 2 * 1, 0);
            btn_go.gameObject.SetActive(true);

            CloseCallBack = hash["yesAction"] as Action;
        }
        else
        {
            contentBg.GetComponent<UIWidget>().height = label_content.GetComponent<UIWidget>().height / 2 + 57;
            // Without the button the inner background has 57 fewer units of padding: 107+108 =
            // 215, placed at 215/2 = 107.
            innerBg.GetComponent<UIWidget>().height = contentBg.GetComponent<UIWidget>().height + 108;
            innerBg.transform.localPosition = new Vector3(0, innerBg.GetComponent<UIWidget>().height / 2 * 1, 0);
            btn_go.gameObject.SetActive(false);
        }
    }

    public void ClosePage(GameObject btn)
    {
        // The action runs before the window closes, whichever button was pressed.
        if(CloseCallBack != null)
        {
            CloseCallBack();
        }

        MMUIManager.Instance.CloseWindow("NormalTextPopup");
    }
}
