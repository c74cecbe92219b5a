/*
 * Models a diamond-priced pack that can be bought a limited number of times. It is built from one
 * table row; its sold-out state is derived from the purchase count, never stored. GetReward
 * charges the diamonds and grants the rewards, Reset starts the count over, and GetSaveData with
 * RefreshSaveData carry only the ID and count between sessions.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A gift pack of the gift pack page: bought for Price diamonds, at most MaxPurchaseNum times;
    /// it counts as received once sold out.
    /// </summary>
    public class TimeLimitedGift : BaseActivityInfo
    {
        public TimeLimitedGift(TimeLimitedGiftData data)
        {
            this.activitySource = "特价礼包";
            this.ID = data.ID;
            this.ActivityName = data.ActivityName;
            this.Price = data.Price;
            this.Discount = data.Discount;
            this.MaxPurchaseNum = data.MaxPurchaseNum;
            this.TargetValue = 0;
            this.RewardList = new List<CommonRewardData>();
            // Enum.Parse throws on an unknown reward type name.
            this.RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
        }

        public ObscuredInt Price;

        public string Discount;

        public ObscuredInt MaxPurchaseNum;

        public ObscuredInt CurrentPurchaseNum;

        public override ObscuredBool IsReceived
        {
            // No setter: the state follows the count. Example: MaxPurchaseNum 3 and two purchases
            // gives false, a third gives true.
            get { return this.CurrentPurchaseNum >= this.MaxPurchaseNum; }
        }

        /// <summary>
        /// Buys the pack once: refused when sold out, and when the diamonds are too few
        /// (IsCostAvailable shows that message).
        /// </summary>
        public override void GetReward()
        {
            if (this.IsReceived)
            {
                MessageHelper.ShowShortMessage(new string[]
                {
                    "已经购买过了！"
                });
                return;
            }
            if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, (int)this.Price, this.ActivitySource, IxviVexDataLog.ConsumeChangeType.TimeLimitedGift))
            {
                // The count rises only after IsCostAvailable has accepted the payment, and before
                // the rewards are given.
                this.CurrentPurchaseNum++;
                RewardHelper.GetReward(this.RewardList, RewardSourceType.Activity);
                RewardHelper.RewardFigureOut(this.ActivitySource, this.RewardList, IxviVexDataLog.ChangeType.TimeLimitedGift);
                RewardHelper.ShowCommonRewardPopup(this.RewardList, 0f, 0f);
            }
        }

        public void Reset()
        {
            this.CurrentPurchaseNum = 0;
        }

        /// <summary>
        /// Declared with new, so it hides the base method: a call through a BaseActivityInfo
        /// reference runs the base version, not this one.
        /// </summary>
        public new TimeLimitedGiftSaveData GetSaveData()
        {
            return new TimeLimitedGiftSaveData
            {
                ID = this.ID,
                CurrentPurchaseNum = this.CurrentPurchaseNum
            };
        }

        public void RefreshSaveData(TimeLimitedGiftSaveData data)
        {
            // Only the count is restored; price, limit and rewards come from the table row given
            // to the constructor.
            this.CurrentPurchaseNum = data.CurrentPurchaseNum;
        }
    }
}
