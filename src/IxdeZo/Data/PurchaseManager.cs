using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A product of the shop. PurchaseTimes counts the buys made: the first buy of a diamond pack
    /// gives FirstDiamond on top, later ones BonusDiamond.
    /// </summary>
    public class PurchaseInfo : PurchaseBaseInfo
    {
        public ObscuredInt FirstDiamond;

        public ObscuredInt BonusDiamond;

        /// <summary>
        /// What the pack is worth in diamonds, against which its discount is shown.
        /// </summary>
        public ObscuredInt TotalValue;

        /// <summary>
        /// The diamonds a card gives each day.
        /// </summary>
        public ObscuredInt DailyReward;

        public PurchaseInfo(PurchaseData data)
        {
            this.PurchaseID = data.PurchaseID;
            this.PurchaseType = data.PurchaseType;
            this.ProductID = data.ProductID;
            this.ProductName = data.ProductName;
            this.ProductDescribe = data.ProductDescribe;
            this.Price = data.Price;
            this.RewardDiamond = data.RewardDiamond;
            this.FirstDiamond = data.FirstDiamond;
            this.BonusDiamond = data.BonusDiamond;
            this.TotalValue = data.TotalValue;
            this.DailyReward = data.DailyReward;
            this.PurchaseTimes = 0;
        }

        /// <summary>
        /// A confirmed payment: a diamond pack gives its diamonds (with the first-buy or bonus
        /// extra), a card starts; then the callback and the purchase event run.
        /// </summary>
        public override void PurchaseSuccess()
        {
            string eventKey;
            if (this.PurchaseType == IxdeZo.Data.PurchaseType.MonthCard.ToString())
            {
                Singleton<MonthCardManager>.Instance.OnCardPurchased(IxdeZo.Data.PurchaseType.MonthCard);
                eventKey = "purchaseMonthCard";
            }
            else if (this.PurchaseType == IxdeZo.Data.PurchaseType.UltraCard.ToString())
            {
                Singleton<MonthCardManager>.Instance.OnCardPurchased(IxdeZo.Data.PurchaseType.UltraCard);
                eventKey = "purchaseUltraCard";
            }
            else
            {
                int extra = this.PurchaseTimes > 0 ? (int)this.BonusDiamond : (int)this.FirstDiamond;
                RewardHelper.GetReward(new CommonRewardData(CommonRewardType.Diamond, (int)this.RewardDiamond + extra), RewardSourceType.DiamondBuy);
                eventKey = "purchaseDiamond";
            }
            this.PurchaseTimes = this.PurchaseTimes + 1;
            base.PurchaseSuccess();
            Singleton<MessageManager>.Instance.CastEvent("Data", null, this, eventKey);
        }
    }

    /// <summary>
    /// The shop's products by id, built from the shop table. Buying goes through
    /// SDKPayMentManager; a product gives its diamonds only when billing confirms it paid.
    /// </summary>
    public class PurchaseManager : Singleton<PurchaseManager>
    {
        public delegate void PurchaseCallBackHandler();

        /// <summary>
        /// The diamond packs, the ones the shop lists.
        /// </summary>
        public Dictionary<int, PurchaseInfo> ProductDic = new Dictionary<int, PurchaseInfo>();

        /// <summary>
        /// Every product, cards included.
        /// </summary>
        public Dictionary<int, PurchaseInfo> AllProductDic = new Dictionary<int, PurchaseInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            this.ProductDic.Clear();
            this.AllProductDic.Clear();
            foreach (PurchaseData data in MonoSingleton<LocalData>.Instance.PurchaseDataList)
            {
                PurchaseInfo info = new PurchaseInfo(data);
                this.AllProductDic.Add(info.PurchaseID, info);
                if (info.PurchaseType == IxdeZo.Data.PurchaseType.Diamond.ToString())
                {
                    this.ProductDic.Add(info.PurchaseID, info);
                }
            }
        }

        public PurchaseInfo GetProduct(PurchaseType type)
        {
            foreach (PurchaseInfo info in this.AllProductDic.Values)
            {
                if (info.PurchaseType == type.ToString())
                {
                    return info;
                }
            }
            return null;
        }
    }
}
