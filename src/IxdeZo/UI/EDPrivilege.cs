namespace IxdeZo.UI
{
    /// <summary>
    /// VIP tiers as PrivilegeManager.UserPrivilege holds them; PV_0 is a player without VIP.
    /// </summary>
    public static class EDPrivilege
    {
        public const int PV_0 = 0;
        public const int PV_1 = 1;
        public const int PV_2 = 2;
        public const int PV_3 = 3;
        public const int PV_4 = 4;
        public const int PV_5 = 5;
        public const int PV_6 = 6;
        public const int PV_7 = 7;
        public const int PV_8 = 8;
        public const int PV_9 = 9;
        public const int PV_10 = 10;
        public const int PV_11 = 11;
        public const int PV_12 = 12;
        public const int PV_13 = 13;
        public const int PV_14 = 14;
        public const int PV_15 = 15;
    }
}
