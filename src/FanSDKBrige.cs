/*
 * Connects the game to a FanSDK Java layer through the current Unity Android activity. The static
 * Login and Pay methods call activity methods of the same name, and the instance methods receive
 * the SDK's results as messages. Calls are dropped unless the game runs on Android with the FanSDK
 * type configured. A successful payment only caches the order in ServerManager and does not finish
 * it here.
 */
using System.Collections;
using UnityEngine;
using JsonOrg;

public class FanSDKBrige : MonoBehaviour
{
    private static void innerCall(string strFunction, object[] inParams)
    {
        // Otherwise the call does nothing. The activity must define a Java method with the given
        // name and argument list.
        if (Application.platform == RuntimePlatform.Android && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.FanSDK)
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

    public void LoginSuccess(string uid)
    {
        MessageHelper.ShowShortMessage(new string[]{"登入成功"});
        // Stores the SDK uid as the user name, which GooglePlayPaySuccess later puts into the
        // cached order.
        MMSDKBrige.SDKUserName = uid;
        MonoSingleton<MMSDKBrige>.Instance.StateChange(true);
    }

    public void LoginFail(string msg)
    {
        MessageHelper.ShowShortMessage(new string[]{"登入失败"});
    }

    /// <summary>
    /// msg must be JSON with a "cpOrderId" string. The cached order pairs that id with the SDK user
    /// name from LoginSuccess and the current hero's UUID.
    /// </summary>
    public void GooglePlayPaySuccess(string msg)
    {
        JsonObject obj = new JsonObject(msg);
        MessageHelper.ShowShortMessage(new string[]{"支付成功，等待返回结果"});
        MonoSingleton<IxdeZo.ServerManager>.Instance.CacheOrder = new IxdeZo.CachedOrder(MMSDKBrige.SDKUserName, obj.GetString("cpOrderId"), IxdeZo.User.Me.CurHero.HeroUUID);
        Debug.LogError("发送queryOrder消息成功");
    }
}
