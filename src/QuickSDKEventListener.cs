/*
 * Receives QuickSDK callbacks after Start has registered this listener, which happens only when
 * MMSDKBrige reports the QuickSDK type. A successful login copies the token and uid into
 * MMSDKBrige's static fields and posts them to the main server for verification. If the server
 * answers with isSuccess true, MMSDKBrige's state is switched; any other answer opens a warning
 * popup that quits the game on confirm. Logout and account switching clear or replace the user
 * name and send a logout request through GameManager.
 */
using System;
using BestHTTP;
using IxdeZo;
using IxdeZo.UI;
using LitJson;
using FensaVel.UI;
using quicksdk;
using UI.UIScripts;
using UnityEngine;

public class QuickSDKEventListener : QuickSDKListener
{
    private void Start()
    {
        if (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.QuickSDK)
        {
            QuickSDK.getInstance().setListener(this);
        }
    }

    /// <summary>
    /// 初始化成功时回调
    /// </summary>
    public override void onInitSuccess()
    {
    }

    /// <summary>
    /// 初始化失败时回调
    /// </summary>
    /// <param name="errMsg"></param>
    public override void onInitFailed(ErrorMsg errMsg)
    {
    }

    /// <summary>
    /// 登录成功时回调
    /// </summary>
    /// <param name="userInfo"></param>
    public override void onLoginSuccess(UserInfo userInfo)
    {
        Debug.LogError("Channel Type = " + QuickSDK.getInstance().channelType());

        MMSDKBrige.SessionID = userInfo.token;
        MMSDKBrige.Platform_User_ID = userInfo.uid;
        // The name joins the channel type and the uid, so channel type 5 and uid "abc" give
        // "5@abc".
        MMSDKBrige.SDKUserName = QuickSDK.getInstance().channelType() + "@" + userInfo.uid;
        MessageHelper.ShowShortMessage("SDK登录成功,开始验证账号");

        // Posts the token and uid as form fields, with 8 second send and connect timeouts.
        var sdkUserToken = new HTTPRequest(new Uri(ServerManager.MainServerUri + "verify/verify-quicksdk-account"));
        sdkUserToken.MethodType = HTTPMethods.Post;
        sdkUserToken.Timeout = new TimeSpan(0, 0, 8);
        sdkUserToken.ConnectTimeout = new TimeSpan(0, 0, 8);
        sdkUserToken.AddField("token", userInfo.token);
        sdkUserToken.AddField("uid", userInfo.uid);
        sdkUserToken.Send();

        // Runs when the request completes. A null response, a failed request or any status other
        // than 200 all lead to the same quit popup as a rejected account.
        sdkUserToken.Callback = (originalRequest, response) =>
        {
            if (response != null && response.IsSuccess && response.StatusCode == 200)
            {
                var jsonResult = JsonMapper.ToObject(response.DataAsText);
                // The reply body must be JSON with a boolean isSuccess field.
                var isSuccess = (bool)jsonResult["isSuccess"];
                if (isSuccess)
                {
                    MessageHelper.ShowShortMessage("验证账号成功");
                    // Only this branch moves MMSDKBrige on to the logged-in state.
                    MonoSingleton<MMSDKBrige>.Instance.StateChange(true);
                }
                else
                {
                    Action action = () =>
                    {
                        Application.Quit();
                    };

                    Singleton<MMUIManager>.Instance.OpenWindow("WarnMessagePopup", MMUIHelper.Hash(new object[]
                    {
                        "content", "账号验证失败，请重新登录游戏",
                        "action_confirm", action
                    }));
                }
            }
            else
            {
                Action action = () =>
                {
                    Application.Quit();
                };

                Singleton<MMUIManager>.Instance.OpenWindow("WarnMessagePopup", MMUIHelper.Hash(new object[]
                {
                        "content", "账号验证失败，请重新登录游戏",
                        "action_confirm", action
                }));
            }
        };

    }

    /// <summary>
    /// 登录失败时回调
    /// </summary>
    /// <param name="errMsg"></param>
    public override void onLoginFailed(ErrorMsg errMsg)
    {
        MessageHelper.ShowShortMessage("SDK登录失败");
    }

    /// <summary>
    /// 切换账号成功时回调
    /// </summary>
    /// <param name="userInfo"></param>
    public override void onSwitchAccountSuccess(UserInfo userInfo)
    {
        // Only the user name is replaced here; the game session is then ended through
        // GameManager's logout request.
        MMSDKBrige.SDKUserName = QuickSDK.getInstance().channelType() + "@" + userInfo.uid;
        MonoSingleton<GameManager>.Instance.SendLogoutRequest();
    }

    /// <summary>
    /// 登出成功时回调
    /// </summary>
    public override void onLogoutSuccess()
    {
        // Clears the name, plays a fade, ends the game session through GameManager and raises
        // LoginWindowUI.ShowSDKLogin.
        MMSDKBrige.SDKUserName = string.Empty;
        AlphaMaskTransition.Create().SimpleFadeInOut();
        MonoSingleton<GameManager>.Instance.SendLogoutRequest();
        LoginWindowUI.ShowSDKLogin = true;
    }

    /// <summary>
    /// 支付成功时回调.注意：不一定支付成功了就一定发货成功了，所以最终是否发货成功你必需以收到服务器的发货回调为准！
    /// </summary>
    /// <param name="payResult"></param>
    public override void onPaySuccess(PayResult payResult)
    {
    }

    /// <summary>
    /// 支付取消时回调
    /// </summary>
    /// <param name="payResult"></param>
    public override void onPayCancel(PayResult payResult)
    {
        MessageHelper.ShowShortMessage("支付取消");
    }

    /// <summary>
    /// 支付失败时回调
    /// </summary>
    /// <param name="payResult"></param>
    public override void onPayFailed(PayResult payResult)
    {
        MessageHelper.ShowShortMessage("支付失败");
    }

    /// <summary>
    /// 退出成功时回调
    /// </summary>
    public override void onExitSuccess()
    {
        // Runs after the SDK reports a successful exit and asks the SDK to end the game.
        QuickSDK.getInstance().exitGame();
    }

    /// <summary>
    /// 分享成功回调(当渠道支持分享时有效)
    /// </summary>
    public override void onShareSuccess()
    {
    }

    /// <summary>
    /// 分享取消回调(当渠道支持分享时有效)
    /// </summary>
    public override void onShareCancel()
    {
    }

    /// <summary>
    /// 分享失败回调(当渠道支持分享时有效)
    /// </summary>
    /// <param name="errMsg"></param>
    public override void onShareFiled(ErrorMsg errMsg)
    {
    }
}
