/*
 * Static calls from C# into the current Android activity. Each public sender builds an argument
 * array and hands it to innerCall together with a Java method name; innerCall looks up
 * UnityPlayer.currentActivity and invokes that method. Every sender checks for the Android
 * platform first, and the MiStatistics ones also require the MiSDK type, so on other platforms
 * they do nothing. The getters read device values, the channel, the area, the device type and the
 * signature, and fall back to fixed strings when not on Android.
 */
using System.Collections.Generic;
using BestHTTP;
using IxdeZo;
using LitJson;
using FensaVel.UI;
using JsonOrg;
using UnityEngine;
using UI.UIScripts;
using quicksdk;

/// <summary>
///  Unity 3d 与 android 通讯类
/// </summary>
public class SDKBridge
{
    // 把方法调用的统一接口写到一个静态函数中
    static void innerCall(string strFunction, object[] inParams)
    {
        // Looks up the activity on every call, and the using blocks release both Java wrappers
        // when the call returns. This method has no platform check of its own, so its callers must
        // make sure they only run on Android.
        using (var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // .net 相关的样例，这条代表要调用Android代码的方法名字和需要传的参数内容
                jo.Call(strFunction, inParams);
            }
        }
    }

    // call this function when c# scrip is bound
    public static void SetMessageReceiver(string strObjName, string strMethodName)
    {
        // The receiver is named by game object and by method. SDKMessageManager passes
        // "SDKMessageManager" and "SDKMessageReceiver", so both names must stay in step with that
        // object and its method.
        if (Application.platform == RuntimePlatform.Android)
        {
            var ary = new List<object>();
            ary.Add(strObjName);
            ary.Add(strMethodName);
            innerCall("_FromUnity_SetMessageReceiver", ary.ToArray());
        }
    }

    public static void Login(string strParams)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            var ary = new List<object>();
            ary.Add(strParams);
            innerCall("_FromUnity_Login", ary.ToArray());
        }
    }

    public static void Pay(string strParams)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            var ary = new List<object>();
            ary.Add(strParams);
            innerCall("_FromUnity_Pay", ary.ToArray());
        }
    }

    public static void GetSimCardType(string strParams)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            var ary = new List<object>();
            ary.Add(strParams);
            innerCall("_FromUnity_GetSimCardType", ary.ToArray());
        }
    }

    public static void OneKeyShare(string strParams)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            var ary = new List<object>();
            ary.Add(strParams);
            innerCall("_FromUnity_OneKeyShare", ary.ToArray());
        }
    }

    // 小米 统计分析
    public static void MiStatistics_Login(string roleId, string level)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.MiSDK)
        {
            // Packs the values into one JSON string that is passed as the only argument, so roleId
            // "1001" and level "5" give a string holding RoleId "1001" and Level "5".
            var jsonData = new JsonObject();
            jsonData.Put("RoleId", roleId);
			jsonData.Put("Level", level);

            var strParams = new List<object>();
            strParams.Add(jsonData.ToString());

            innerCall("_MiStatistics_Login", strParams.ToArray());
        }
    }

    public static void MiStatistics_Register(string roleId)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.MiSDK)
        {
            var jsonData = new JsonObject();
            jsonData.Put("RoleId", roleId);

            var strParams = new List<object>();
            strParams.Add(jsonData.ToString());

            innerCall("_MiStatistics_Register", strParams.ToArray());
        }
    }

    public static void MiStatistics_BeforeRecharge(string roleId, string level, string cent)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.MiSDK)
        {
            var jsonData = new JsonObject();
            jsonData.Put("RoleId", roleId);
            jsonData.Put("Level", level);
            jsonData.Put("Cent", cent);

            var strParams = new List<object>();
            strParams.Add(jsonData.ToString());

            // BeforeRecharge and AfterRecharge send the same three fields and differ only in the
            // Java method they name.
            innerCall("_MiStatistics_BeforeRecharge", strParams.ToArray());
        }
    }

    public static void MiStatistics_AfterRecharge(string roleId, string level, string cent)
    {
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.MiSDK)
        {
            var jsonData = new JsonObject();
            jsonData.Put("RoleId", roleId);
            jsonData.Put("Level", level);
            jsonData.Put("Cent", cent);

            var strParams = new List<object>();
            strParams.Add(jsonData.ToString());

            innerCall("_MiStatistics_AfterRecharge", strParams.ToArray());
        }
    }

    /// <summary>
    /// Returns the string from the activity's getIMEI, or an empty string when not on Android.
    /// Unlike GetDeviceSN and GetSign, it does not turn a null result into an empty string.
    /// </summary>
    public static string GetDeviceIMEI()
    {
        string imei = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            imei = jo.Call<string>("getIMEI");
        }
        Debug.Log("++++IMEI = " + imei);

        return imei;
    }

    /// <summary>
    /// Always returns an empty string; only the log line runs.
    /// </summary>
    public static string GetDeviceIDFA()
    {
        string idfa = string.Empty;

        Debug.Log("++++IDFA = " + idfa);

        return idfa;
    }

    public static string GetDeviceMAC()
    {
        string macAddress = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            macAddress = jo.Call<string>("getMac");
        }
        Debug.Log("++++MAC = " + macAddress);

        return macAddress;
    }

    public static string GetDeviceSN()
    {
        string buildSerial = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            buildSerial = jo.Call<string>("getSN");
            // A null or empty result is turned into string.Empty, so callers get a non-null value.
            if (string.IsNullOrEmpty(buildSerial))
            {
                buildSerial = string.Empty;
            }
        }
        Debug.Log("++++SN = " + buildSerial);
        
        return buildSerial;
    }

    public static string GetChannelID()
    {
        // Starts from SplashSceneManager.channelName, and is replaced by the SDK's channel name
        // only on Android when SplashSceneManager.IsQuickSDK is set.
        var channelID = SplashSceneManager.channelName;

        if (Application.platform == RuntimePlatform.Android && SplashSceneManager.IsQuickSDK)
        {
            channelID = QuickSDK.getInstance().channelName();
        }

        return channelID;
    }

    //统计系统类型
    public static string GetArea()
    {
        // Returns "android" by default, which includes the editor and every platform other than
        // iPhone.
        var area = "android";
        //区分安卓和IOS渠道,默认安卓
        if (Application.platform == RuntimePlatform.Android)
        {
            // Channel type 32 under the QuickSDK type maps to "yyb"; every other Android case
            // stays "android".
            if (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.QuickSDK && QuickSDK.getInstance().channelType() == 32)
            {
                area = "yyb";
            }
            else
            {
                area = "android";
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //ios
            area = "IOS";
        }

        // On iPhone the area is the upper-case "IOS", while GetDeviceType returns the lower-case
        // "ios", so code that compares the two must not treat them as equal.
        return area;
    }

    //统计系统类型
    public static string GetDeviceType()
    {
        // There are only two results: "ios" on iPhone and "android" everywhere else. The Android
        // branch just restates the default.
        var deviceType = "android";
        //区分安卓和IOS渠道,默认安卓
        if (Application.platform == RuntimePlatform.Android)
        {
            deviceType = "android";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //ios
            deviceType = "ios";
        }

        return deviceType;
    }

    //获取安卓签名
    public static string GetSign()
    {
        // This string is kept when not on Android, or when AndroidSdkType is the enum's zero
        // value. Otherwise the activity's getSign result replaces it, and a null result becomes an
        // empty string.
        var sign = "YOUR_APP_SIGN";
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType != 0)
        {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            sign = jo.Call<string>("getSign");
            if (string.IsNullOrEmpty(sign))
            {
                sign = string.Empty;
            }
        }
        Debug.Log("++++Sign = " + sign);

        return sign;
    }
}
