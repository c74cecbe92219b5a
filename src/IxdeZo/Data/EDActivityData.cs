/*
 * One activity table row: its ID, name, target and a single reward.
 */
using System;

namespace IxdeZo.Data
{
	[Serializable]
	public class EDActivityData
	{
		public int ID;

		public string ActivityName;

		public int TargetValue;

		public string RewardType;

		public int RewardID;

		public int RewardNum;
	}
}
