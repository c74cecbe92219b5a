namespace IxdeZo.Data
{
    /// <summary>
    /// Purchase state. Purchasing opens only where the billing service is there; HavePurchase
    /// turns true only when a purchase is confirmed, never by itself.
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
    }
}
