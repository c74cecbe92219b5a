namespace IxdeZo.Data
{
    /// <summary>
    /// Month and ultra cards: bought through the SDK, each gives a reward once a day. A player
    /// counts as a card user only after a purchase.
    /// </summary>
    public class MonthCardManager : Singleton<MonthCardManager>
    {
        public bool IsMonthCardUser;

        public bool IsUltraCardUser;

        public bool HasTodayMonthCardGet;

        public bool HasTodayUltraCardGet;

        public bool IsCardOpen
        {
            get { return Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen; }
        }

        public PrivilegeType CurrentUserType
        {
            get
            {
                if (this.IsUltraCardUser)
                {
                    return PrivilegeType.UltraCard;
                }
                return this.IsMonthCardUser ? PrivilegeType.MonthCard : PrivilegeType.Normal;
            }
        }
    }
}
