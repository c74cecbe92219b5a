namespace IxdeZo.Manager
{
    /// <summary>
    /// One row of the talent table (Resources/Data/GeniusData), as the talent manager reads it.
    /// NameType and GeniusOccupationType hold enum member names; SourcesString is a comma list of
    /// GeniusSourceType names.
    /// </summary>
    [System.Serializable]
    public class GeniusData
    {
        public int ID;
        public string NameString;
        public string NameType;
        public string GeniusOccupationType;
        public float EffectValue;
        public float DevelopValue;
        public int QualityLevel;
        public int InitLevel;
        public string EffectString;
        public int GoldPrice;
        public int DiamondPrice;
        public int ChangeFragNum;
        public int Weight;
        public string CommonDescribe;
        public int FirstOccurStage;
        public string SourcesString;
        public int RequestNum;
        public int GiftNum;
        public int GuildGoldGet;
    }
}
