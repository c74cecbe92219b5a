using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The black store: a few items for diamonds or gold, each sold once, until the store is
    /// refreshed with new ones. The price is paid by the caller before PurchaseItem.
    /// </summary>
    public class StoreManager : Singleton<StoreManager>
    {
        public const int StoreItemNum = 6;

        public const string SaveKey = "BlackStoreList";

        public List<StoreItemInfo> AllStoreItemList = new List<StoreItemInfo>();

        [SingletonData("NewHeroData", "IxdeZo.Data.ItemManager.InitLocalData")]
        public override void InitNewHeroData()
        {
            this.RefreshStore();
        }

        [SingletonData("LoadData")]
        public void LoadStoreData()
        {
            this.AllStoreItemList.Clear();
            if (PlayerPrefsX.HasKey(SaveKey))
            {
                foreach (NormalStoreItemSaveData data in JsonMapper.ToObject<List<NormalStoreItemSaveData>>(PlayerPrefsX.GetString(SaveKey)))
                {
                    this.AllStoreItemList.Add(new StoreItemInfo(data));
                }
            }
            if (this.AllStoreItemList.Count == 0)
            {
                this.RefreshStore();
            }
        }

        /// <summary>
        /// New items: drawn from the items that have a price, a few of each.
        /// </summary>
        public void RefreshStore()
        {
            List<ItemInfo> priced = new List<ItemInfo>();
            foreach (ItemInfo item in Singleton<ItemManager>.Instance.AllItemDic.Values)
            {
                if (item.DiamondPrice > 0 || item.GoldPrice > 0)
                {
                    priced.Add(item);
                }
            }
            this.AllStoreItemList.Clear();
            for (int i = 0; i < StoreItemNum && priced.Count > 0; i++)
            {
                ItemInfo item = priced[UnityEngine.Random.Range(0, priced.Count)];
                priced.Remove(item);
                StoreItemInfo info = new StoreItemInfo(CommonRewardType.Item, item, UnityEngine.Random.Range(1, 4));
                info.ID = i + 1;
                info.GetItemPrice();
                this.AllStoreItemList.Add(info);
            }
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshBlackStore");
        }

        /// <summary>
        /// Gives a paid item once: a sold item gives nothing more.
        /// </summary>
        public void PurchaseItem(StoreItemInfo item)
        {
            if (item.IsSoldOut)
            {
                return;
            }
            RewardHelper.GetReward(item.GetReward(), RewardSourceType.Store);
            item.SoldThisItem();
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "BlackStorePurchase");
        }

        public void Save()
        {
            List<NormalStoreItemSaveData> list = new List<NormalStoreItemSaveData>();
            foreach (StoreItemInfo item in this.AllStoreItemList)
            {
                list.Add(item.GetStoreItemData());
            }
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(list));
            PlayerPrefsX.Save();
        }
    }
}
