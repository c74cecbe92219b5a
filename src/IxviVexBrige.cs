/*
 * Forwards game events from C# to the Android activity. Each public static method writes a log
 * line, packs its arguments into an object array in a fixed order, and passes the method name and
 * array to innerCall. innerCall finds the current Unity activity through UnityPlayer and calls the
 * Java method of the same name on it. It does this only on Android with the MMSDKBrige singleton
 * set to the IxviVex SDK type. No state is kept between calls, so nothing here enforces an order
 * among them.
 */
using System.Collections;

public class IxviVexBrige
{
    /// <summary>
    /// Runs only on Android with the IxviVex SDK type selected, so editor and other builds silently
    /// drop every call. The method name must match a public method on the activity, and the
    /// argument count and types must match its signature.
    /// </summary>
    private static void innerCall(string strFunction, object[] inParams)
    {
        // The platform test comes first and && short-circuits, so the MMSDKBrige singleton is only
        // reached on Android.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android
            && MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.IxviVex)
        {
            // Both JNI handles are fetched fresh on every call and released by the using blocks as
            // soon as the call returns.
            using (UnityEngine.AndroidJavaClass jo = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (UnityEngine.AndroidJavaObject jo1 = jo.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity"))
                {
                    // Call without a type argument discards any value the Java method returns, and
                    // inParams is passed as the params array itself, so each element becomes one
                    // Java argument.
                    jo1.Call(strFunction, inParams);
                }
            }
        }
    }

    /**
      * 登录
      */
    public static void Login()
    {
        UnityEngine.Debug.LogError("Start to Login");
        // An empty list yields a zero-length array, so the Java Login is invoked with no
        // arguments.
        ArrayList pArrayList = new ArrayList();

        innerCall("Login", pArrayList.ToArray());
    }

    /**
     * 支付
     */
    public static void Pay(string strParams)
    {
        UnityEngine.Debug.LogError("Start to Pay");
        ArrayList pArrayList = new ArrayList();
        // The whole payment request travels as one string argument, in whatever format the caller
        // built it.
        pArrayList.Add(strParams);
        innerCall("Pay", pArrayList.ToArray());
    }

    /**
     * 上报游戏加载界面阶段耗时
     */
    public static void OnLoadFinish(long duration)
    {
        UnityEngine.Debug.LogError("On LoadFinish");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnLoadFinish", pArrayList.ToArray());
    }

    /**
     * 游戏登录界面打开时调用
     */
    public static void OnEnterRegister()
    {
        UnityEngine.Debug.LogError("On OnEnterRegister");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnEnterRegister", pArrayList.ToArray());
    }

    /**
     * 帐号登录界面打开时调用
     */
    public static void OnEnterLogin()
    {
        UnityEngine.Debug.LogError("On OnEnterLogin");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnEnterLogin", pArrayList.ToArray());
    }

    /**
     * 游戏存档时调用
     */
    public static void OnSaved(string userName, int level, string gameServer)
    {
        UnityEngine.Debug.LogError("On Saved");
        // type and role_total are fixed at 18 and 1 on every call, so only the name, level and
        // server vary.
        int type = 18;
        int role_total = 1;
        ArrayList pArrayList = new ArrayList();
        // The argument order is name, level, role_total, type, server, so the boxed values need a
        // Java method taking (String, int, int, int, String).
        pArrayList.Add(userName);
        pArrayList.Add(level);
        pArrayList.Add(role_total);
        pArrayList.Add(type);
        pArrayList.Add(gameServer);
        innerCall("OnSaved", pArrayList.ToArray());
    }

    /**
     * 玩家等级提升时调用
     */
    public static void SetLevel(int level)
    {
        UnityEngine.Debug.LogError("On SetLevel");
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(level);
        innerCall("SetLevel", pArrayList.ToArray());
    }

    /**
     * 角色开始游戏时调用
     */
    public static void OnBeginPlay()
    {

        UnityEngine.Debug.LogError("On BeginPlay");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnBeginPlay", pArrayList.ToArray());
    }

    /**
     * 角色退出游戏时调用
     */
    public static void OnEndPlay()
    {
        UnityEngine.Debug.LogError("On EndPlay");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnEndPlay", pArrayList.ToArray());
    }

    /**
     * 角色点击退出游戏按鈕但未确认退出时调用
     */
    public static void OnEnterBackground()
    {
        UnityEngine.Debug.LogError("On OnEnterBackground");
        ArrayList pArrayList = new ArrayList();
        innerCall("OnEnterBackground", pArrayList.ToArray());
    }

    /**
     * 玩家选中了某角色
     */
    public static void OnSelectRole(string roleName)
    {
        UnityEngine.Debug.LogError("On SelectRole");
        ArrayList pArrayList = new ArrayList();
        // The role name is the only argument.
        pArrayList.Add(roleName);
        innerCall("OnSelectRole", pArrayList.ToArray());
    }

    /**
     * 玩家进入充值界面
     */
    public static void OnEnterChargePage(string eventSource)
    {
        UnityEngine.Debug.LogError("On OnEnterChangePage");
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(eventSource);
        innerCall("OnEnterChargePage", pArrayList.ToArray());
    }

    /**
     * 充值回调时调用 
     */
    public static void OnChargeCallBack(string orderId, string iapId, int currencyAmount, string currencyType,
        float vcAmount, string paymentType, int state)
    {
        // Unlike the other methods, this one writes no log line. The boxed types need the Java
        // signature (String, String, int, String, float, String, int), so vcAmount arrives as a
        // float.
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(orderId);
        pArrayList.Add(iapId);
        pArrayList.Add(currencyAmount);
        pArrayList.Add(currencyType);
        pArrayList.Add(vcAmount);
        pArrayList.Add(paymentType);
        pArrayList.Add(state);
        innerCall("OnChargeCallBack", pArrayList.ToArray());
    }

    /**
     * 道具购买时调用 price单位为元
     */
    public static void OnPurchase(string item, int number, double price)
    {
        UnityEngine.Debug.LogError("On Purchase");
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(item);
        pArrayList.Add(number);
        // price is boxed as a double, so the matching Java parameter must be a double, not a
        // float.
        pArrayList.Add(price);
        innerCall("OnPurchase", pArrayList.ToArray());
    }

    /**
     * 道具消耗时时调用 price单位为元
     */
    public static void OnUse(string item, int number, double price)
    {
        // Uses the same argument order and types as OnPurchase, but writes no log line first.
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(item);
        pArrayList.Add(number);
        pArrayList.Add(price);
        innerCall("OnUse", pArrayList.ToArray());
    }

    /**
     * 任务回调时调用
     */
    public static void OnMissionCallBack(string missionId, int state)
    {
        UnityEngine.Debug.LogError("On OnMissionCallBack");
        ArrayList pArrayList = new ArrayList();
        pArrayList.Add(missionId);
        // The mission id comes before the state, giving (String, int) on the Java side.
        pArrayList.Add(state);
        innerCall("OnMissionCallBack", pArrayList.ToArray());
    }

    /**
     * 玩家获得虚拟币时调用
     */
    public static void OnReward(int vcAmount, string reason)
    {
        UnityEngine.Debug.LogError("On Reward");
        ArrayList pArrayList = new ArrayList();
        // Here the int comes first, (int, String), which is the reverse of OnMissionCallBack.
        pArrayList.Add(vcAmount);
        pArrayList.Add(reason);
        innerCall("OnReward", pArrayList.ToArray());
    }
}
