/*
 * Handles JSON text messages from the SDK side. LoginSuccess stores the SDK user name on
 * MMSDKBrige and then asks the main server to verify the session. Only when the server answers
 * positively does it tell MMSDKBrige the login state is true. Any failure opens a warning popup
 * whose confirm button quits the application. PayResult parses the payment message's code and
 * order id.
 */
using System;
using UnityEngine;
using LitJson;

using Random = System.Random;
using IxdeZo;
using System.Text;
using JsonOrg;

public class IxviVexReceiver : MonoBehaviour
{
    //登录成功时触发
    public void LoginSuccess(string message)
    {
        JsonObject data = new JsonObject(message);
        string uid = data.GetString("uId");
        string sessionId = data.GetString("sessionId");
        // The user name is the uid with "-1@" in front, e.g. uid 123 becomes "-1@123". It is set
        // before verification, so it stays set even if verification fails.
        MMSDKBrige.SDKUserName = "-1@" + uid;
        MessageHelper.ShowShortMessage(new string[] { "SDK登录成功" });

        Uri uri = new Uri(ServerManager.MainServerUri + "verify/verify-ixvivexsdk-account");
        BestHTTP.HTTPRequest req = new BestHTTP.HTTPRequest(uri, BestHTTP.HTTPMethods.Post);

        //请求超时
        req.Timeout = new TimeSpan(0, 0, 8);
        req.ConnectTimeout = new TimeSpan(0, 0, 8);

        req.AddField("sessionId", sessionId);
        req.AddField("uid", uid);

        req.Send();
        req.Callback = (BestHTTP.HTTPRequest originalRequest,
                              BestHTTP.HTTPResponse response) =>
         {
             // A missing response, a failed request and any status other than 200 all lead to the
             // same quit popup.
             if (response == null || !response.IsSuccess || response.StatusCode != 200)
             {
                 Action onClick = () =>
                 {
                     Application.Quit();
                 };

                 Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("WarnMessagePopup", FensaVel.UI.MMUIHelper.Hash(new object[]
                        { "content","账号验证失败，请重新登录游戏", "action_confirm", onClick }));
                 return;
             }
             Debug.Log("Verify Result = " + response.DataAsText);
             JsonData json = JsonMapper.ToObject(response.DataAsText);
             // The body must hold a boolean under isSuccess, because LitJson throws when a
             // JsonData holding another type is cast to bool.
             bool isSuccess = (bool)json["isSuccess"];
             if (isSuccess)
             {
                 MessageHelper.ShowShortMessage(new string[] { "验证账号成功" });
                 // This is the only path that reports a successful login to MMSDKBrige.
                 MonoSingleton<MMSDKBrige>.Instance.StateChange(true);
             }
             else
             {
                 Action onClick = () =>
                 {
                     Application.Quit();
                 };

                 Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("WarnMessagePopup", FensaVel.UI.MMUIHelper.Hash(new object[]
                        { "content","账号验证失败，请重新登录游戏", "action_confirm", onClick }));
             }
         };
    }

    //支付时触发
    public void PayResult(string message)
    {
        JsonOrg.JsonObject data = new JsonObject(message);
        int code = data.GetInt("code");
        string orderId = data.GetString("orderId");
    }
}
