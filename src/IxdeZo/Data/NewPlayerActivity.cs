/*
 * Defines save and reward record shapes plus two activity entries whose state lives on other
 * managers. The first-buy entry ends once EDActivityManager's flag is set. The seven-day login
 * entry ends when every login task is received. Its version is read from and written to
 * TimeLimitedGiftManager, not stored on the entry.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
	public class EDActivityCommonSaveData
	{
		public int ActivityDay;

		public bool IsFirstBuyGet;

		public int activityKey;

		public int CurrentPlateTime;

		public int SumDiamondTotalValue;

		public int SumDailyDiamond;
	}

	public class ActivityRewardData
	{
		public string activityType;

		public int secondId;

		public string reward;
	}

	public class FirstBuyInfo : ActivityInfo
	{
		public override bool IsEnd
		{
			get
			{
				return Singleton<EDActivityManager>.Instance.IsFirstBuyGet;
			}
		}
	}

	public class SevenDayLoginInfo : ActivityInfo
	{
		public override int ActivityVersion
		{
			get
			{
				return Singleton<TimeLimitedGiftManager>.Instance.SevenDayLoginVersion;
			}
			set
			{
				Singleton<TimeLimitedGiftManager>.Instance.SevenDayLoginVersion = value;
			}
		}

		public override bool IsEnd
		{
			get
			{
				// Any unreceived day keeps the activity open; an empty dictionary counts as ended.
				foreach (KeyValuePair<int, EDActivityInfo> keyValuePair in Singleton<EDActivityManager>.Instance.SevenDayLogInActivityDic)
				{
					if (!keyValuePair.Value.IsReceived)
					{
						return false;
					}
				}
				return true;
			}
		}
	}
}
