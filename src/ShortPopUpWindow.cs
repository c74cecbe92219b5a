using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using UnityEngine;

/// <summary>
/// Short messages that go by themselves: each string of "MessageList" becomes one line that
/// stays for ShowTime seconds; the window closes when the last line is gone. "isSuccess" false
/// shows the lines as a failure.
/// </summary>
public class ShortPopUpWindow : MMUIBaseWindow
{
    public float ShowTime = 2f;

    Transform messageList;
    GameObject messageLine;

    public override void LoadContent()
    {
        messageList = MMUIHelper.FindDeepChild(gameObject, "messageList");
        messageLine = MMUIHelper.FindDeepChild(gameObject, "messageLine").gameObject;
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        messageLine.SetActive(false);
    }

    public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        base.OnWindowOpen(hash, windowInfoData);
        bool isSuccess = !hash.Contains("isSuccess") || (bool)hash["isSuccess"];
        List<string> messages = hash["MessageList"] as List<string>;
        if (messages == null)
        {
            return;
        }
        foreach (string message in messages)
        {
            GameObject line = NGUITools.AddChild(messageList.gameObject, messageLine);
            line.name = "messageLine";
            line.SetActive(true);
            MMUIHelper.FindDeepChild<UILabel>(line, "label_message").text = message;
            MMUIHelper.FindDeepChild<UISprite>(line, "bg").spriteName = isSuccess ? "short_success" : "short_fail";
            StartCoroutine(RemoveLater(line));
        }
    }

    IEnumerator RemoveLater(GameObject line)
    {
        yield return new WaitForSeconds(ShowTime);
        line.transform.SetParent(null);
        Destroy(line);
        if (messageList.childCount == 0)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("ShortPopUpWindow");
        }
    }
}
