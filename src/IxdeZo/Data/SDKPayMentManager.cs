using System;
using System.Collections;
using System.Collections.Generic;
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
            this.Register("Data");
        }

        private void OnServerMessage(string eventName, JsonData data)
        {
            if (eventName == "login" && data != null && data.IsObject && ((IDictionary)data).Contains("isPurchaseOpen"))
            {
                this.IsPurchaseOpen = (bool)data["isPurchaseOpen"];
            }
            else if (eventName == "buy")
            {
                this.HandleCardPurchase(data);
            }
        }

        public void StartPurchase(PurchaseBaseInfo purchaseData)
        {
            this.currentPurchase = purchaseData;
            this.AllPurchaseList[purchaseData.ProductID] = purchaseData;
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
                this.SaveTempPurchaseData(this.currentPurchase == null ? string.Empty : this.currentPurchase.ProductID, result.GetString("cpOrderId"));
                MonoSingleton<ServerManager>.Instance.CacheOrder = new CachedOrder(MMSDKBrige.SDKUserName, result.GetString("cpOrderId"), AccountManager.Instance.HeroUUID);
            }
            else
            {
                this.currentPurchase = null;
                MessageHelper.ShowShortMessage("支付失败");
            }
        }

        /// <summary>
        /// The purchases started, by product id: the server's confirmation of a paid order names
        /// its product, and a kept order is found again by it.
        /// </summary>
        public Dictionary<string, PurchaseBaseInfo> AllPurchaseList = new Dictionary<string, PurchaseBaseInfo>();

        public const string TempPurchaseKey = "TempPurchaseData";

        public void Register(string eventKey)
        {
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, eventKey);
        }

        public void Obsolete()
        {
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
        }

        /// <summary>
        /// Once play begins, a paid order that the server had not confirmed is asked about again.
        /// </summary>
        public void EventHandler(string eventKey, Hashtable data)
        {
            if (eventKey == "GameStart")
            {
                this.LoadTempPurchaseData();
            }
        }

        /// <summary>
        /// The server's "buy" answer confirms a paid order: the purchase of the product it names
        /// (else the one waiting) gives what it sells; the kept order is done with, and the mail
        /// box is asked for what the order sent by mail.
        /// </summary>
        public void HandleCardPurchase(JsonData jsonData)
        {
            PurchaseBaseInfo purchase;
            if (jsonData != null && jsonData.IsObject && ((IDictionary)jsonData).Contains("productId") && this.AllPurchaseList.TryGetValue(jsonData["productId"].ToString(), out purchase))
            {
                this.currentPurchase = purchase;
            }
            if (this.currentPurchase == null)
            {
                return;
            }
            this.lastConfirmed = this.currentPurchase;
            this.OnPurchaseConfirmed();
            PlayerPrefsX.DeleteKey(TempPurchaseKey);
            this.SumUpData();
            this.HandleMailDealMails();
        }

        private PurchaseBaseInfo lastConfirmed;

        /// <summary>
        /// The money of the last confirmed purchase goes to the account's total on the server,
        /// which the VIP level follows (its answer, "vipValue", carries the new level).
        /// </summary>
        public void SumUpData()
        {
            if (this.lastConfirmed == null)
            {
                return;
            }
            JsonData data = new JsonData();
            data["HeroUUID"] = AccountManager.Instance.HeroUUID;
            data["vipValue"] = (int)this.lastConfirmed.Price;
            this.lastConfirmed = null;
            MonoSingleton<ServerManager>.Instance.Send("vipValue", data, "vipValue");
        }

        /// <summary>
        /// What a confirmed order sends by mail comes with the mail box's next list.
        /// </summary>
        public void HandleMailDealMails()
        {
            Singleton<MailBoxManager>.Instance.AskForServerData();
        }

        /// <summary>
        /// Keeps a paid order (its product and the SDK's order id) until the server confirms it,
        /// so that a start after a lost answer can ask again.
        /// </summary>
        public void SaveTempPurchaseData(string productId, string receipt)
        {
            JsonData data = new JsonData();
            data["productId"] = productId;
            data["receipt"] = receipt;
            PlayerPrefsX.SetString(TempPurchaseKey, data.ToJson());
            PlayerPrefsX.Save();
        }

        /// <summary>
        /// A kept paid order is asked of the server again; its "buy" answer confirms it.
        /// </summary>
        public void LoadTempPurchaseData()
        {
            if (!PlayerPrefsX.HasKey(TempPurchaseKey))
            {
                return;
            }
            JsonData data = JsonMapper.ToObject(PlayerPrefsX.GetString(TempPurchaseKey));
            MonoSingleton<ServerManager>.Instance.CacheOrder = new CachedOrder(MMSDKBrige.SDKUserName, data["receipt"].ToString(), AccountManager.Instance.HeroUUID);
        }
    }
}
