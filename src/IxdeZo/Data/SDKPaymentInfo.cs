namespace IxdeZo.Data
{
    /// <summary>
    /// One purchase as it goes to the platform SDK's pay call.
    /// </summary>
    public class SDKPaymentInfo
    {
        public string OrderId;
        public string ProductId;
        public string ProductName;
        public string ProductDescribe;
        public int Price;
        public string HeroUUID;
        public string UserName;

        public string ToJson()
        {
            return LitJson.JsonMapper.ToJson(this);
        }
    }
}
