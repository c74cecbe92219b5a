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

        public int PosId;

        public MatchedHeroType MatchedType;

        public System.Collections.Generic.Dictionary<SLAttri, float> BonusDic = new System.Collections.Generic.Dictionary<SLAttri, float>();

        /// <summary>
        /// True when the current hero may wear it (a costume for all classes or for its class).
        /// </summary>
        public bool MatchCurHero
        {
            get
            {
                return this.MatchedType == MatchedHeroType.All
                    || this.MatchedType.ToString() == User.Me.CurHero.HeroType.ToString();
            }
        }
    }
}
