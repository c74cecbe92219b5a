namespace IxdeZo.Data
{
    /// <summary>
    /// A fashion (costume) piece and the slot it is worn in.
    /// </summary>
    public class FashionInfo
    {
        public int FasionId;

        public string FaName;

        public string Des;

        public FashionPos FaPosition;

        public bool IsNew;

        public bool IsEquiped;

        public FashionInfo GetCopy()
        {
            return (FashionInfo)this.MemberwiseClone();
        }
    }
}
