/*
 * Bridges the YueWen Android SDK type. The static senders forward login, payment, server, role
 * name and logout calls to the activity through innerCall, which acts only on Android with that
 * type. LoginResult posts the SDK token to the main server. When the server confirms, it takes the
 * session id and user id from the server reply, sets the user name and switches MMSDKBrige's
 * state; otherwise a popup quits the game.
 */
using BestHTTP;
using IxdeZo;
using LitJson;
using FensaVel.UI;
using UI.UIScripts;
using UnityEngine;
using System;
using System.Collections.Generic;

public class YueWenSDKBrige : MonoBehaviour
{
    //把方法调用的统一接口写到一个静态函数中
    static void innerCall(string strFunction, object[] inParams)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.YueWen)
        {
            using (var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    //.net 相关的样例，这条代表要调用Android代码的方法名字和需要传的参数内容
                    jo.Call(strFunction, inParams);
                }
            }
        }
    }

    public static void Login()
    {
        Debug.LogError("Start to Login");

        var ary = new List<object>();
        innerCall("Login", ary.ToArray());

    }

    public static void Pay(string strParams)
    {
        Debug.LogError("Start to Pay");

        var ary = new List<object>();
        ary.Add(strParams);
        innerCall("Pay", ary.ToArray());
    }

    /// <summary>
    /// The argument order of server id, role name and user id must match the Java SetRoleName
    /// method. SetServer below sends the server id, then the user id.
    /// </summary>
    public static void SetRoleName(string serverId, string roleName, string userId)
    {
        var ary = new List<object>();
        ary.Add(serverId);
        ary.Add(roleName);
        ary.Add(userId);
        innerCall("SetRoleName", ary.ToArray());
    }

    public static void SetServer(string serverId, string userId)
    {
        var ary = new List<object>();
        ary.Add(serverId);
        ary.Add(userId);
        innerCall("SetServer", ary.ToArray());
    }

    public static void Logout()
    {
        var ary = new List<object>();
        innerCall("Logout", ary.ToArray());
    }

    //登录回调
    public void LoginResult(string token)
    {
        MessageHelper.ShowShortMessage("SDK登录成功,开始验证账号");

        // Only the token is sent, as a form field, with 8 second send and connect timeouts.
        var sdkUserToken = new HTTPRequest(new Uri(ServerManager.MainServerUri + "verify/verify-yuewensdk-account"));
        sdkUserToken.MethodType = HTTPMethods.Post;
        sdkUserToken.Timeout = new TimeSpan(0, 0, 8);
        sdkUserToken.ConnectTimeout = new TimeSpan(0, 0, 8);
        sdkUserToken.AddField("token", token);
        sdkUserToken.Send();

        sdkUserToken.Callback = (originalRequest, response) =>
        {
            // A null response, a failed request or a status other than 200 leads to the same quit
            // popup as a rejected token.
            if (response != null && response.IsSuccess && response.StatusCode == 200)
            {
                var jsonResult = JsonMapper.ToObject(response.DataAsText);
                var isSuccess = (bool)jsonResult["isSuccess"];
                if (isSuccess)
                {
                    MMSDKBrige.SessionID = jsonResult["sessionId"].ToString();
                    MMSDKBrige.Platform_User_ID = jsonResult["uId"].ToString();
                    // The name is "212@" plus the server's uId, so uId 900 gives "212@900".
                    MMSDKBrige.SDKUserName = "212@" + jsonResult["uId"];
                    MessageHelper.ShowShortMessage("验证账号成功");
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

    //登出回调
    public void LogoutSuccess(string msg)
    {
        // Follows the same logout steps as the other SDK bridges: clear the name, fade, send
        // GameManager's logout request and raise LoginWindowUI.ShowSDKLogin.
        MMSDKBrige.SDKUserName = string.Empty;
        AlphaMaskTransition.Create().SimpleFadeInOut();
        MonoSingleton<GameManager>.Instance.SendLogoutRequest();
        LoginWindowUI.ShowSDKLogin = true;
    }
}
