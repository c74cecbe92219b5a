/*
 * Runs the settings popup. LoadContent caches the close, mail, switch-account and logout buttons
 * and the mail badge, and OnInitialize wires them. Each OnWindowOpen sets the badge from
 * NewLogicManager's hasNewMail flag. The mail, switch-account and logout buttons first close this
 * popup through ClosePage, then open the mailbox or call the SDK bridge.
 */
using UnityEngine;
using System.Collections;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// The menu's settings: the mailbox (with its new-mail badge), switching the account and
    /// logging out through the platform SDK.
    /// </summary>
    public class SettingPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_mail;
        GameObject mail_new;
        GameObject btn_switchAccount;
        GameObject btn_logout;

        public override void LoadContent()
        {
            base.LoadContent();

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_mail = MMUIHelper.FindDeepChild(gameObject, "btn_mail").gameObject;
            // The badge is a child of the mail button, so it is searched for under btn_mail rather
            // than under the window root.
            mail_new = MMUIHelper.FindDeepChild(btn_mail, "haveNew").gameObject;
            btn_switchAccount = MMUIHelper.FindDeepChild(gameObject, "btn_switchAccount").gameObject;
            btn_logout = MMUIHelper.FindDeepChild(gameObject, "btn_logout").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_mail).onClick = (go) =>
            {
                ClosePage(go);
                Singleton<MMUIManager>.Instance.OpenWindow("MailBoxPopup");
            };
            UIEventListener.Get(btn_switchAccount).onClick = (go) =>
            {
                ClosePage(go);
                MonoSingleton<MMSDKBrige>.Instance.SwitchAccount();
            };
            UIEventListener.Get(btn_logout).onClick = (go) =>
            {
                ClosePage(go);
                MonoSingleton<MMSDKBrige>.Instance.Logout();
            };
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The badge is set on every open rather than once at load, so it follows the flag's
            // value at the moment the popup is shown.
            mail_new.SetActive(Singleton<NewLogicManager>.Instance.hasNewMail);
        }

        void ClosePage(GameObject button)
        {
            // The button argument is ignored, so this one method can be the close handler and also
            // be called from the other three handlers.
            Singleton<MMUIManager>.Instance.CloseWindow("SettingPopup");
        }
    }
}
