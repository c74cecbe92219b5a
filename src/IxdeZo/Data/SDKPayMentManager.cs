using System;
using System.Collections;
using LitJson;
using JsonOrg;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Purchase state and the purchase flow. Whether the store is open comes from the server's
    /// login answer ("isPurchaseOpen"); HavePurchase turns true only when a purchase is confirmed,
    /// never by itself. An order goes to the platform SDK; without one it answers unpaid at once,
    /// and an unpaid order grants nothing. A paid order is asked of the server, whose "buy" answer
    /// confirms it.
    /// </summary>
    public class SDKPayMentManager : Singleton<SDKPayMentManager>
    {
        public bool IsPurchaseOpen;

        public bool HavePurchase { get; private set; }

        /// <summary>
        /// What the account has paid in all, as the server counts it.
        /// </summary>
        public int AccountTotalMoney
        {
            get { return Singleton<PrivilegeManager>.Instance.CurrentMoney; }
        }

        /// <summary>The purchase waiting for the SDK's answer.</summary>
        private PurchaseBaseInfo currentPurchase;

        /// <summary>
        /// Called when the billing service confirms a paid purchase: the waiting purchase gives
        /// what it sells.
        /// </summary>
        public void OnPurchaseConfirmed()
        {
            this.HavePurchase = true;
            PurchaseBaseInfo purchase = this.currentPurchase;
            this.currentPurchase = null;
            if (purchase != null)
            {
                purchase.PurchaseSuccess();
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "PurchaseSuccesss");
        }

        /// <summary>
        /// Listens before the login is sent, so the store's state is known before the managers
        /// read the login answer (PrivilegeManager drops the VIP level while the store is shut).
        /// </summary>
        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnServerMessage;
        }

        private void OnServerMessage(string eventName, JsonData data)
        {
            if (eventName == "login" && data != null && data.IsObject && ((IDictionary)data).Contains("isPurchaseOpen"))
            {
                this.IsPurchaseOpen = (bool)data["isPurchaseOpen"];
            }
            else if (eventName == "buy" && this.currentPurchase != null)
            {
                this.OnPurchaseConfirmed();
            }
        }

        public void StartPurchase(PurchaseBaseInfo purchaseData)
        {
            this.currentPurchase = purchaseData;
            SDKPaymentInfo payInfo = new SDKPaymentInfo();
            payInfo.OrderId = AccountManager.Instance.DeviceId + "_" + DateTime.Now.Ticks;
            payInfo.ProductId = purchaseData.ProductID;
            payInfo.ProductName = purchaseData.ProductName;
            payInfo.ProductDescribe = purchaseData.ProductDescribe;
            payInfo.Price = (int)purchaseData.Price;
            payInfo.HeroUUID = AccountManager.Instance.HeroUUID;
            payInfo.UserName = MMSDKBrige.SDKUserName;
            this.SendMsgToSDK(payInfo);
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
                this.GetMsgFromSDK("{\"Success\":false,\"cpOrderId\":\"" + payInfo.OrderId + "\"}");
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
            }
        }

        public void GetMsgFromSDK(string json)
        {
            this.GoPurchaseCallBack(json);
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
                this.currentPurchase = null;
                MessageHelper.ShowShortMessage("支付失败");
            }
        }
    }
}
