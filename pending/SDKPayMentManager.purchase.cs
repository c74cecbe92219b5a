// Network helper's members of IxdeZo.Data.SDKPayMentManager (src/IxdeZo/Data/SDKPayMentManager.cs):
// the purchase flow. Not compiled here: it needs PurchaseBaseInfo (PurchaseActivityManager.cs,
// still excluded) and MessageHelper (UI framework). Merge into the class beside HavePurchase /
// IsPurchaseOpen. Usings needed: System, LitJson, JsonOrg, UnityEngine.
namespace IxdeZo.Data
{
    public class SDKPayMentManager : Singleton<SDKPayMentManager>
    {
        /// <summary>The purchase waiting for the SDK's answer.</summary>
        private PurchaseBaseInfo currentPurchase;

        public void StartPurchase(PurchaseBaseInfo purchaseData)
        {
            currentPurchase = purchaseData;
            SDKPaymentInfo payInfo = new SDKPaymentInfo();
            payInfo.OrderId = AccountManager.Instance.DeviceId + "_" + DateTime.Now.Ticks;
            payInfo.ProductId = purchaseData.ProductID;
            payInfo.ProductName = purchaseData.ProductName;
            payInfo.ProductDescribe = purchaseData.ProductDescribe;
            payInfo.Price = (int)purchaseData.Price;
            payInfo.HeroUUID = AccountManager.Instance.HeroUUID;
            payInfo.UserName = MMSDKBrige.SDKUserName;
            SendMsgToSDK(payInfo);
        }

        /// <summary>
        /// Hands the order to the platform SDK; its answer comes back through GetMsgFromSDK (or the
        /// SDK's own receiver). Without a platform SDK nothing can be paid.
        /// </summary>
        public void SendMsgToSDK(SDKPaymentInfo payInfo)
        {
            string json = payInfo.ToJson();
            if (Application.platform != RuntimePlatform.Android || MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.None)
            {
                GetMsgFromSDK("{\"Success\":false,\"cpOrderId\":\"" + payInfo.OrderId + "\"}");
                return;
            }
            switch (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType)
            {
                case MMSDKBrige.AndroidSDKType.MiSDK:
                    SDKBridge.Pay(json);
                    break;
                case MMSDKBrige.AndroidSDKType.IxviVex:
                    IxviVexBrige.Pay(json);
                    break;
                case MMSDKBrige.AndroidSDKType.FanSDK:
                    FanSDKBrige.Pay(json);
                    break;
                case MMSDKBrige.AndroidSDKType.Sanxiang:
                    SanxiangSDK.Pay(json);
                    break;
            }
        }

        public void GetMsgFromSDK(string json)
        {
            GoPurchaseCallBack(json);
        }

        /// <summary>
        /// A paid order is only cached for the server to confirm (it answers "buy"); an unpaid one
        /// grants nothing.
        /// </summary>
        public void GoPurchaseCallBack(string json)
        {
            JsonObject result = new JsonObject(json);
            if (result.Has("Success") && result.GetBoolean("Success"))
            {
                MonoSingleton<ServerManager>.Instance.CacheOrder = new CachedOrder(MMSDKBrige.SDKUserName, result.GetString("cpOrderId"), AccountManager.Instance.HeroUUID);
            }
            else
            {
                currentPurchase = null;
                MessageHelper.ShowShortMessage("支付失败");
            }
        }
    }
}
