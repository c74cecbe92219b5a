/*
 * Calls into the Android activity for login and payment only when MMSDKBrige reports the Samsung
 * type, and takes the login result in LoginResult. On any other platform or type, Login and Pay
 * still write their log line but send nothing.
 */
using BestHTTP;
using IxdeZo;
using LitJson;
using FensaVel.UI;
using UI.UIScripts;
using UnityEngine;
using System.Collections.Generic;

public class SamsungSDKBrige : MonoBehaviour
{
    //把方法调用的统一接口写到一个静态函数中
    static void innerCall(string strFunction, object[] inParams)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.Samsung)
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


    //登录回调
    public void LoginResult(string userId)
    {
        // The user id is used as given, with an empty session id and the name "353@" plus the id,
        // so "u1" gives "353@u1". The state switches at once, and no server request is sent.
        MMSDKBrige.SessionID = string.Empty;
        MMSDKBrige.Platform_User_ID = userId;
        MMSDKBrige.SDKUserName = "353@" + userId;
        MessageHelper.ShowShortMessage("验证账号成功");
        MonoSingleton<MMSDKBrige>.Instance.StateChange(true);
    }
}
