/*
 * Holds one store slot: what it sells, how many, its price and currency, and whether it has been
 * bought. A slot is built either from a reward object and a count, after which GetItemPrice
 * derives price and currency from the sold thing's own prices, or from a saved row, which restores
 * ID, count, price and currency as they were saved. GetStoreItemData turns a slot back into such a
 * row, GetReward turns it into what buying it hands out, and SoldThisItem marks it gone so the
 * store can refuse a second purchase.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A store slot: an item, a genius's fragments, an equipment or a costume, with its price in
    /// one currency; it can be bought once.
    /// </summary>
    public class StoreItemInfo
    {
        /// <summary>
        /// What a costume costs in costume coins.
        /// </summary>
        public const int FashionPrice = 100;

        public int ID;
        public CommonRewardType RewardType;
        public ItemInfo Item;
        public GeniusInfo Genius;
        public EquipInfo Equip;
        public FashionInfo Fashion;
        /// <summary>
        /// The number of units in the slot; it starts at 1 and multiplies the unit price in
        /// SetPrice. Like Price, it uses the anti-cheat library's obscured type, which keeps the
        /// value masked in memory.
        /// </summary>
        public ObscuredInt Value = 1;
        public ObscuredInt Price;
        /// <summary>
        /// Diamonds until GetItemPrice or a saved row sets another currency.
        /// </summary>
        public UsedItemType ThisUsedItemType = UsedItemType.Diamond;
        public bool IsSoldOut;
        public bool IsDiscount;
        public string DiscountLable;

        public StoreItemInfo()
        {
        }

        public StoreItemInfo(CommonRewardType rewardType, object reward)
        {
            this.RewardType = rewardType;
            // Each as cast yields null unless the reward has that type, so only the matching field
            // is filled; a reward of none of these types leaves all four null.
            this.Item = reward as ItemInfo;
            this.Genius = reward as GeniusInfo;
            this.Equip = reward as EquipInfo;
            this.Fashion = reward as FashionInfo;
        }

        /// <summary>
        /// Only the count is set here; price and currency stay at their defaults until GetItemPrice
        /// is called, as GetRandomStoreItem does.
        /// </summary>
        public StoreItemInfo(CommonRewardType rewardType, object reward, int value) : this(rewardType, reward)
        {
            this.Value = value;
        }

        public StoreItemInfo(NormalStoreItemSaveData data)
        {
            this.ID = data.ID;
            // Enum.Parse throws when the saved text is not a member name, so a malformed row fails
            // the whole load.
            this.RewardType = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType);
            switch (this.RewardType)
            {
                case CommonRewardType.Item:
                    this.Item = Singleton<ItemManager>.Instance.GetItemInfoByID(data.RewardId);
                    break;
                case CommonRewardType.GeniusFrag:
                case CommonRewardType.Genius:
                    this.Genius = Singleton<GeniusManager>.Instance.GetGeniusInfoById(data.RewardId);
                    break;
                case CommonRewardType.Fashion:
                    // List.Find returns null when no costume has the saved ID.
                    this.Fashion = Singleton<FashionManager>.Instance.FashionInfoList.Find(f => f.FasionId == data.RewardId);
                    break;
            }
            this.Value = data.Value;
            // The price is restored as saved rather than recomputed, so a discount applied by
            // SetDisCount survives a reload.
            this.Price = data.Price;
            this.ThisUsedItemType = (UsedItemType)Enum.Parse(typeof(UsedItemType), data.UsedItemType);
            this.IsSoldOut = data.IsSoldOut;
        }

        /// <summary>
        /// Sets the price from what is sold: an item or fragments for their diamond price (their
        /// gold price when they have none), a costume for costume coins.
        /// </summary>
        public void GetItemPrice()
        {
            // Reward types not listed leave price and currency unchanged.
            switch (this.RewardType)
            {
                case CommonRewardType.Item:
                    this.SetPrice(this.Item.DiamondPrice, this.Item.GoldPrice);
                    break;
                case CommonRewardType.GeniusFrag:
                case CommonRewardType.Genius:
                    this.SetPrice(this.Genius.DiamondPrice, this.Genius.GoldPrice);
                    break;
                case CommonRewardType.Fashion:
                    this.ThisUsedItemType = UsedItemType.Fashion;
                    // A costume's price is flat and is not multiplied by Value.
                    this.Price = FashionPrice;
                    break;
            }
        }

        /// <summary>
        /// Diamonds win whenever they are priced. Example: diamond 5, gold 200, Value 3 gives
        /// Diamond and 15; diamond 0 gives Gold and 600.
        /// </summary>
        private void SetPrice(int diamondPrice, int goldPrice)
        {
            if (diamondPrice > 0)
            {
                this.ThisUsedItemType = UsedItemType.Diamond;
                this.Price = diamondPrice * this.Value;
            }
            else
            {
                this.ThisUsedItemType = UsedItemType.Gold;
                this.Price = goldPrice * this.Value;
            }
        }

        public NormalStoreItemSaveData GetStoreItemData()
        {
            NormalStoreItemSaveData data = new NormalStoreItemSaveData();
            data.ID = this.ID;
            data.RewardType = this.RewardType.ToString();
            // Takes the ID of the first non-null of Item, Genius and Fashion, in that order; with
            // none of them set it saves 0.
            data.RewardId = this.Item != null ? this.Item.ID : this.Genius != null ? this.Genius.Id : this.Fashion != null ? this.Fashion.FasionId : 0;
            data.Value = this.Value;
            data.Price = this.Price;
            data.UsedItemType = this.ThisUsedItemType.ToString();
            data.IsSoldOut = this.IsSoldOut;
            return data;
        }

        public void SoldThisItem()
        {
            this.IsSoldOut = true;
        }

        /// <summary>
        /// What buying the slot gives.
        /// </summary>
        public CommonRewardData GetReward()
        {
            switch (this.RewardType)
            {
                case CommonRewardType.Item:
                    return new CommonRewardData(this.RewardType, this.Item, this.Value);
                case CommonRewardType.GeniusFrag:
                case CommonRewardType.Genius:
                    return new CommonRewardData(this.RewardType, this.Genius, this.Value);
                case CommonRewardType.Fashion:
                    // A costume reward carries the costume's ID rather than its info object; types
                    // not listed return null.
                    return new CommonRewardData(this.RewardType, this.Fashion.FasionId, this.Value);
            }
            return null;
        }

        /// <summary>
        /// The pet of a pet or pet fragment slot (the pet store).
        /// </summary>
        public PetInfo Pet;
    }
}
