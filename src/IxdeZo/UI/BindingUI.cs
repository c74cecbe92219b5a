/*
 * Hosts a close button and two buttons that bind the account to QQ or WeChat. Each binding button
 * sets LoginWindowUI.IsBinding to true before starting the matching login on MMSDKBrige, so the
 * flag is already set when that login runs. Close simply hides this object.
 */
using UnityEngine;
using FensaVel.UI;
namespace IxdeZo.UI
{
    public class BindingUI : MonoBehaviour
    {
        GameObject btn_close;
        GameObject btn_binding_qq;
        GameObject btn_binding_wechat;


        void Awake() {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_binding_qq = MMUIHelper.FindDeepChild(gameObject, "binding_qq").gameObject;
            btn_binding_wechat = MMUIHelper.FindDeepChild(gameObject, "binding_wechat").gameObject;
            UIEventListener.Get(btn_binding_qq).onClick = BindingQQ;
            UIEventListener.Get(btn_binding_wechat).onClick = BindingWechat;
            UIEventListener.Get(btn_close).onClick = a => { gameObject.SetActive(false); };
        }

        void BindingQQ(GameObject btn)
        {
            LoginWindowUI.IsBinding = true;
            MMSDKBrige.Instance.QQLogin();

        }
        void BindingWechat(GameObject btn)
        {
            LoginWindowUI.IsBinding = true;
            MMSDKBrige.Instance.WeChatLogin();
        }

       
    }
}
