using System.Collections;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Purchase state. Whether the store is open comes from the server's login answer
    /// ("isPurchaseOpen"); HavePurchase turns true only when a purchase is confirmed, never by itself.
    /// </summary>
    public class SDKPayMentManager : Singleton<SDKPayMentManager>
    {
        public bool IsPurchaseOpen;

        public bool HavePurchase { get; private set; }

        /// <summary>
        /// Called when the billing service confirms a paid purchase.
        /// </summary>
        public void OnPurchaseConfirmed()
        {
            this.HavePurchase = true;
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
        }
    }
}
