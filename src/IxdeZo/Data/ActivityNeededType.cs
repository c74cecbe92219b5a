namespace IxdeZo.Data
{
	public enum ActivityNeededType
	{
		/// <summary>
		/// Values start at zero and match the card tiers in PrivilegeType, which starts at 1.
		/// </summary>
		MonthCard=0,    //月卡
		UltraCard=1,    //年卡
		Privilege=2     //等级特权
	}
}
