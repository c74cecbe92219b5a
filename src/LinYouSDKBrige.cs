/*
 * Connects the game to the LinYou SDK's Java layer through the current Unity activity and handles
 * the SDK's callbacks. The static methods pack their arguments in order into an object array and
 * call the activity method of the same name, on Android with the LinYou SDK type only. LoginResult
 * sends the SDK's login data to the game server for checking. If the check succeeds, it fills the
 * MMSDKBrige session fields, marks the login as done, then reports the user id back to the SDK and
 * shows its float menu. A failed check and a confirmed exit both end by quitting the application.
 */
using System;
using System.Collections;
using IxdeZo;
using FensaVel.UI;
using UnityEngine;
using BestHTTP;
using LitJson;

public class LinYouSDKBrige : MonoBehaviour
{
    private static void innerCall(string strFunction, object[] inParams)
    {
        // Calls made while a different SDK type is configured are discarded.
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.LinYou)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(strFunction, inParams);
                }
            }
        }
    }

    public static void Login()
    {
        Debug.LogError("Start to Login");
        ArrayList arrayList = new ArrayList();
        innerCall("Login", arrayList.ToArray());
    }

    public static void Pay(string strParams)
    {
        Debug.LogError("Start to Pay");
        ArrayList arrayList = new ArrayList();
        arrayList.Add(strParams);
        innerCall("Pay", arrayList.ToArray());
    }

    public static void LoginSuccess(string uid)
    {
        Debug.LogError("Start to Pay");
        ArrayList arrayList = new ArrayList();
        arrayList.Add(uid);
        innerCall("LoginSuccess", arrayList.ToArray());
    }

    /// <summary>
    /// The arguments are added in the Java method's parameter order. Note that ReportData takes the
    /// name before the id, the reverse of this method.
    /// </summary>
    public static void SelectRole(string roleId, string roleName, string roleLevel, string zoneId, string zoneName)
    {
        ArrayList arrayList = new ArrayList();
        arrayList.Add(roleId);
        arrayList.Add(roleName);
        arrayList.Add(roleLevel);
        arrayList.Add(zoneId);
        arrayList.Add(zoneName);
        innerCall("SelectRole", arrayList.ToArray());
    }

    public static void ReportData(string roleName, string roleId, string level, string type)
    {
        ArrayList arrayList = new ArrayList();
        arrayList.Add(roleName);
        arrayList.Add(roleId);
        arrayList.Add(level);
        arrayList.Add(type); 
        innerCall("ReportData", arrayList.ToArray());
    }

    public static void ShowFloatMenu()
    {
        ArrayList arrayList = new ArrayList();
        innerCall("ShowFloatMenu", arrayList.ToArray());
    }

    public static void HideFloatMenu()
    {
        ArrayList arrayList = new ArrayList();
        innerCall("HideFloatMenu", arrayList.ToArray());
    }
    public static void SwitchAccount()
    {
        ArrayList arrayList = new ArrayList();
        innerCall("SwitchAccount", arrayList.ToArray());
    }

    public static void CreateRole(string roleName)
    {
        ArrayList arrayList = new ArrayList();
        arrayList.Add(roleName);
        innerCall("CreateRole", arrayList.ToArray());
    }

    public static void UpgradeRole(string roleName,string level)
    {
        ArrayList arrayList = new ArrayList();
        arrayList.Add(roleName);
        arrayList.Add(level);
        innerCall("UpgradeRole", arrayList.ToArray());
    }

    public static void ExitGame()
    {
        ArrayList arrayList = new ArrayList();
        innerCall("ExitGame", arrayList.ToArray());
    }
    public static void Logout()
    {
        ArrayList arrayList = new ArrayList();
        innerCall("Logout", arrayList.ToArray());
    }

    /// <summary>
    /// msg is forwarded unchanged as the "data" form field of a POST to the verify endpoint, with
    /// 8-second request and connect timeouts.
    /// </summary>
    public void LoginResult(string msg)
    {
        MessageHelper.ShowShortMessage (new []{"SDK登录成功,开始验证账号"});
        string path = ServerManager.MainServerUri + "verify/verify-linyousdk-account";
        HTTPRequest request = new HTTPRequest(new Uri(path));
        request.MethodType = HTTPMethods.Post;
        request.Timeout = new TimeSpan(0, 0, 8);
        request.ConnectTimeout = new TimeSpan(0,0, 8);
        request.AddField("data", msg);

        request.Send();
        request.Callback = (originalRequest, response) =>
        {
            Action action_confirm = () => 
            {
                Application.Quit();
            };
            // A null response (such as a timeout or connection failure), a failed request or any
            // status other than 200 all lead to the same popup, whose confirm button quits the
            // game.
            if (response == null || !response.IsSuccess || response.StatusCode != 200)
            {
                Singleton<MMUIManager>.Instance.OpenWindow("WarnMessagePopup", MMUIHelper.Hash("content", ("账号验证失败，请重新登录游戏"),
                "action_confirm", action_confirm));
            }
            else
            {
                // The body must be JSON with a boolean "isSuccess"; on success the string fields
                // "sessionId" and "uId" are read as well. A missing or differently typed field
                // makes the cast throw.
                JsonData data = JsonMapper.ToObject(response.DataAsText);
                bool isSuccess = (bool)data["isSuccess"];
                if (isSuccess)
                {
                    MMSDKBrige.SessionID = (string)data["sessionId"];
					MMSDKBrige.Platform_User_ID = (string)data["uId"];
					// The user name gets a fixed "-3@" prefix, so uId "12345" gives "-3@12345",
					// while Platform_User_ID keeps the bare id.
					MMSDKBrige.SDKUserName = "-3@" + data["uId"];
                    MessageHelper.ShowShortMessage (new []{"验证账号成功"});
                    MonoSingleton<MMSDKBrige>.Instance.StateChange(true);

                    // Runs after StateChange, so the SDK hears about the user only after the game
                    // side has accepted the login.
                    LinYouSDKBrige.LoginSuccess((string)data["uId"]);
                    LinYouSDKBrige.ShowFloatMenu();
                }
                else
                {
                    Singleton<MMUIManager>.Instance.OpenWindow("WarnMessagePopup", MMUIHelper.Hash("content", ("账号验证失败，请重新登录游戏"),
"action_confirm", action_confirm));
                }
            }
        };
    }

    public void PayResult(string data)
    {

    }

    /// <summary>
    /// Opened from the SDK's exit menu. On confirmation it logs a logoff with code 2 if a game
    /// session has started, notifies IxviVex, then quits.
    /// </summary>
    public void ExitGameMenu(string msg)
    {
        Action yesAction = () =>
        {
            if (GameManager.IsGameStart)
                IxviVexDataLog.LogLoginOff(2);
            
            IxviVexBrige.OnEndPlay();

	    Application.Quit();
        };

        Singleton<MMUIManager>.Instance.OpenWindow ("NormalMessagePopup", MMUIHelper.Hash ("content", Localization.Get("sureQuitGame"),"action_yes",yesAction));
    }

    /// <summary>
    /// Clears the SDK user name, fades the screen for 0.3 seconds, asks GameManager to log out and
    /// sets LoginWindowUI.ShowSDKLogin.
    /// </summary>
    public void LogoutSuccess(string msg)
    {
        MMSDKBrige.SDKUserName = string.Empty;
        UI.UIScripts.AlphaMaskTransition.Create().SimpleFadeInOut(0.3f);
        MonoSingleton<GameManager>.Instance.SendLogoutRequest();

        IxdeZo.UI.LoginWindowUI.ShowSDKLogin = true;
    }
}
