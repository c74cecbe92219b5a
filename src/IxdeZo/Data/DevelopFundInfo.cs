/*
 * A growth-fund tier whose progress counts only after the fund is bought. Before purchase,
 * CurrentValue reads 0 and IsCompleted is false whatever progress is stored. Claims are logged
 * under the fund change type, and the manager saves after each claim.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
	public class DevelopFundInfo : BaseActivityInfo
	{
		public DevelopFundInfo(EDActivityData data) : base(data)
		{
		}

		public override string ActivitySource
		{
			get
			{
				return "成长基金";
			}
		}

		/// <summary>
		/// Only the getter is overridden, so assignments still reach the base storage. Progress set
		/// before purchase therefore appears once IsFundPurchase turns true.
		/// </summary>
		public override ObscuredInt CurrentValue
		{
			get
			{
				if (Singleton<DevelopFundManager>.Instance.IsFundPurchase)
				{
					return base.CurrentValue;
				}
				return 0;
			}
		}

		public override ObscuredBool IsCompleted
		{
			get
			{
				return base.IsCompleted && Singleton<DevelopFundManager>.Instance.IsFundPurchase;
			}
		}

		public override void GetReward()
		{
			if (this.IsCompleted && !this.IsReceived)
			{
				this.IsReceived = true;
				this.RewardList.ForEach(delegate(CommonRewardData item)
				{
					RewardHelper.GetReward(item, RewardSourceType.Task);
				});
				RewardHelper.RewardFigureOut("领取" + this.ActivitySource, this.RewardList, IxviVexDataLog.ChangeType.DevelopFund);
				RewardHelper.ShowCommonRewardPopup(this.RewardList, 0f, 0f);
				// Persists the new received flag locally and to the server through the manager.
				Singleton<DevelopFundManager>.Instance.Save();
			}
		}
	}
}
