namespace IxdeZo.Data
{
    /// <summary>
    /// What TimeLimitedGiftManager keeps besides its entries: the running totals and the version
    /// of each activity it resets.
    /// </summary>
    public class CommonTimeLimitedSaveClass
    {
        public int PrivilegeGiftVersion;

        public int LoginVersion;

        public int MoneyVersion;

        public int CostDiamondVersion;

        public int PvpAccountVersion;

        public int PowerRankVersion;

        public int SumupDiamondVersion;

        public int DiamondPlateVersion;

        public int SevenDayLoginVersion;

        public int TotalLoginDays;

        public int TotalCostDiamond;

        public int TotalMoney;
    }
}
