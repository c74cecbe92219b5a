namespace IxdeZo
{
    /// <summary>
    /// A paid order the SDK reported, kept until the server says whether it was delivered.
    /// </summary>
    public class CachedOrder
    {
        public string UserName;
        public string OrderId;
        public string HeroUUID;

        public CachedOrder(string userName, string orderId, string heroUUID)
        {
            UserName = userName;
            OrderId = orderId;
            HeroUUID = heroUUID;
        }
    }
}
