/*
 * Bridges the Sanxiang Android SDK type. The static senders pass login, payment, role data and
 * exit calls to the activity through innerCall, which acts only on Android with that type.
 * LoginResult sends the SDK's data to the main server for verification and, on success, fills
 * MMSDKBrige's session, user id and user name before switching state. The logout and exit
 * callbacks end the game session or quit the application.
 */
using BestHTTP;
using IxdeZo;
using LitJson;
using FensaVel.UI;
using UI.UIScripts;
using UnityEngine;
using System;
using System.Collections.Generic;

public class SanxiangSDK : MonoBehaviour
{
    //把方法调用的统一接口写到一个静态函数中
    static void innerCall(string strFunction, object[] inParams)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.Sanxiang)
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
    /// The seven values go to the Java SetRole method in this order, so the order must match its
    /// parameter list. Level and dataType are passed as integers.
    /// </summary>
    public static void SetRole(string roleId, string roleName, string serverId, int level, int dataType, string roleCTime, string roleLevelMTime)
    {
        var ary = new List<object>();
        ary.Add(roleId);
        ary.Add(roleName);
        ary.Add(serverId);
        ary.Add(level);
        ary.Add(dataType);
        ary.Add(roleCTime);
        ary.Add(roleLevelMTime);
        innerCall("SetRole", ary.ToArray());
    }

    public static void ExitApp()
    {
        var ary = new List<object>();
        innerCall("ExitApp", ary.ToArray());
    }

    //登录回调
    public void LoginResult(string result)
    {
        // Expects "gameID|data", so "77|abc" gives gameID "77" and data "abc". Anything after a
        // second '|' is dropped, and a string with no '|' makes arr[1] throw.
        var arr = result.Split('|');
        var gameID = arr[0];
        var data = arr[1];

        Debug.LogError("SDK login result received, gameID = " + gameID);

        MessageHelper.ShowShortMessage("SDK登录成功,开始验证账号");

        var sdkUserToken = new HTTPRequest(new Uri(ServerManager.MainServerUri + "verify/verify-sanxiangsdk-account"));
        sdkUserToken.MethodType = HTTPMethods.Post;
        sdkUserToken.Timeout = new TimeSpan(0, 0, 8);
        sdkUserToken.ConnectTimeout = new TimeSpan(0, 0, 8);
        // Both parts are posted as form fields, with 8 second timeouts.
        sdkUserToken.AddField("data", data);
        sdkUserToken.AddField("gameID", gameID);
        sdkUserToken.Send();

        sdkUserToken.Callback = (originalRequest, response) =>
        {
            // A missing, failed or non-200 response ends in the same quit popup as a rejected
            // account.
            if (response != null && response.IsSuccess && response.StatusCode == 200)
            {
                var jsonResult = JsonMapper.ToObject(response.DataAsText);
                var isSuccess = (bool)jsonResult["isSuccess"];
                if (isSuccess)
                {
                    // The server reply, not the SDK, supplies sessionId and uId. The name is "-4@"
                    // plus uId, so uId 900 gives "-4@900".
                    MMSDKBrige.SessionID = jsonResult["sessionId"].ToString();
                    MMSDKBrige.Platform_User_ID = jsonResult["uId"].ToString();
                    MMSDKBrige.SDKUserName = "-4@" + jsonResult["uId"];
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
        // Clears the name and ends the game session in the same way as
        // QuickSDKEventListener.onLogoutSuccess.
        MMSDKBrige.SDKUserName = string.Empty;
        AlphaMaskTransition.Create().SimpleFadeInOut();
        MonoSingleton<GameManager>.Instance.SendLogoutRequest();
        LoginWindowUI.ShowSDKLogin = true;
    }

    //退出回调
    public void ExitGameSuccess(string msg)
    {
        // The login-off record with argument 2 is written only once the game has started;
        // OnEndPlay and Quit run in either case.
        if (GameManager.IsGameStart)
        {
            IxviVexDataLog.LogLoginOff(2);
        }
        IxviVexBrige.OnEndPlay();
        Application.Quit();
    }
}
