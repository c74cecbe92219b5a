using System;
using System.Collections.Generic;
using FensaVel.UI;

/// <summary>
/// Shows the common messages: a short message that fades by itself, a text with a title, and a
/// question with yes and no.
/// </summary>
public class MessageHelper
{
    public static void ShowShortMessage(string message)
    {
        ShowShortMessage(new string[] { message });
    }

    /// <summary>Shows each message as one line of the short message window.</summary>
    public static void ShowShortMessage(string[] messages)
    {
        Singleton<MMUIManager>.Instance.OpenWindow("ShortPopUpWindow", MMUIHelper.Hash("MessageList", new List<string>(messages)));
    }

    /// <summary>Shows a text with a title; the popup only closes.</summary>
    public static void ShowNormalText(string content, string title)
    {
        Singleton<MMUIManager>.Instance.OpenWindow("NormalTextPopup", MMUIHelper.Hash("Content", content, "Title", title));
    }

    /// <summary>Asks a question: yes runs yesAction, no and close run noAction (if any).</summary>
    public static void ShowNormalMessage(string content, Action yesAction, Action noAction = null)
    {
        Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", content, "action_yes", yesAction, "action_no", noAction));
    }
}
