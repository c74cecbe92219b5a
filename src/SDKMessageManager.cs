/*
 * Receives JSON messages from the Android side for the MiSDK type and applies them. Start
 * registers this object's name and SDKMessageReceiver with SDKBridge, and each message is
 * dispatched on its ReturnType field. Login results update MMSDKBrige.SDKUserName and
 * IsTryingSDKLogin, and a paid order is stored in ServerManager.CacheOrder.
 */
using JsonOrg;
using UnityEngine;
using LitJson;
using IxdeZo;

public class SDKMessageManager : MonoBehaviour
{
    private static SDKMessageManager instance;

    public static SDKMessageManager SharedInstance
    {
        get
        {
            if (instance == null)
            {
                // The component is found by name on first access and then cached. A scene without
                // a game object named "SDKMessageManager" makes this line throw.
                instance = GameObject.Find("SDKMessageManager").GetComponent<SDKMessageManager>();
            }

            return instance;
        }
    }

    public bool IsTryingSDKLogin { get; set; }

    private float timer;

    // Use this for initialization
    void Start()
    {
        if (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.MiSDK)
        {
            SDKBridge.SetMessageReceiver("SDKMessageManager", "SDKMessageReceiver");
        }
        timer = 0;
    }

    /// <summary>
    /// 此函数不在C#类中调用。
    /// java接口得到的Return Message在此函数中处理
    /// </summary>
    public void SDKMessageReceiver(string message)
    {
        var result = new JsonObject(message);

        switch (result.GetString("ReturnType"))
        {
            case "Login":
                var bLoginSuccess = result.GetBoolean("Success");
                if (bLoginSuccess)
                {
                    //登陆成功
                    IsTryingSDKLogin = false;
                    timer = 0;
			        // The user name is "mi" plus the account id, so AccountUID 12345 gives
			        // "mi12345".
			        MMSDKBrige.SDKUserName = "mi" + result.GetLong("AccountUID").ToString();
                }
                else
                {
                    //登陆失败
                    IsTryingSDKLogin = false;
                    string strErrorDesc = result.GetString("ErrorDesc");
                    MessageHelper.ShowShortMessage("小米账号登录失败" + strErrorDesc);
                }
                break;
            case "Pay":
                Debug.Log("获得支付返回值");
                var bPaySuc = result.GetBoolean("Success");
                if (bPaySuc)
                {
                    //支付成功
                    MessageHelper.ShowShortMessage("支付成功，等待返回结果");
                    // Caches the order under the current user name, the cpOrderId from the message
                    // and the current hero's UUID. A failed payment leaves the cache unchanged.
                    MonoSingleton<ServerManager>.Instance.CacheOrder = new CachedOrder(MMSDKBrige.SDKUserName, result.GetString("cpOrderId"), User.Me.CurHero.HeroUUID);
                    Debug.LogError("发送queryOrder消息成功");
                }
                break;
            case "OneKeyShare":
                var isOKSSuccess = result.GetBoolean("Success");
                break;
            default:
                break;
        }
    }
}
