using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The black store: a few items for diamonds or gold, each sold once, a few of them at a
    /// discount. The store draws new items by itself at fixed hours of the server's day, and the
    /// player may draw new ones earlier for diamonds, dearer each time of the day. The price of an
    /// item is paid by the caller before PurchaseItem.
    /// </summary>
    public class StoreManager : Singleton<StoreManager>
    {
        public const int StoreItemNum = 6;

        public const int DisCountNum = 2;

        public const string SaveKey = "CommonStoreData";

        /// <summary>
        /// The hours of the server's day at which the store draws new items by itself.
        /// </summary>
        public static readonly int[] RefreshHours = new int[] { 9, 12, 18, 21 };

        /// <summary>
        /// The slots, keyed by their ID from 1.
        /// </summary>
        public Dictionary<int, StoreItemInfo> AllStoreItemInfo = new Dictionary<int, StoreItemInfo>();

        /// <summary>
        /// When the store last drew its items by itself.
        /// </summary>
        public DateTime LastRefreshTime;

        private int refreshTimes;

        private DateTime refreshDay;

        public DateTime NextRefreshTime
        {
            get { return this.GetNextRefreshTime(this.LastRefreshTime); }
        }

        /// <summary>
        /// What is left until the next timed refresh (negative once it is due).
        /// </summary>
        public TimeSpan refreshTimeSpan
        {
            get { return this.NextRefreshTime - MonoSingleton<ServerManager>.Instance.CurrentServerTime; }
        }

        /// <summary>
        /// Diamonds the player's next refresh of today costs.
        /// </summary>
        public int CurrentRefreshPrice
        {
            get
            {
                int times = this.refreshDay == MonoSingleton<ServerManager>.Instance.CurrentServerTime.Date ? this.refreshTimes : 0;
                return Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.BlackStore, times);
            }
        }

        [SingletonData("NewHeroData", "IxdeZo.Data.ItemManager.InitLocalData")]
        public override void InitNewHeroData()
        {
            this.refreshTimes = 0;
            this.LastRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            this.GetNewStoreItem();
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Singleton<AccountManager>.Instance.ServerDataEvent += new AccountManager.ServerDataEventHandler(this.RefreshonTime);
        }

        /// <summary>
        /// The login's answer: a store the server keeps and this device does not is taken from
        /// it; then a timed refresh that fell due while away is made.
        /// </summary>
        public void RefreshonTime(JsonData serverJD)
        {
            if (this.AllStoreItemInfo.Count == 0)
            {
                this.LoadStoreServerData(serverJD);
            }
            this.AutoRefresh();
        }

        /// <summary>
        /// The next fixed refresh hour after the given time.
        /// </summary>
        public DateTime GetNextRefreshTime(DateTime time)
        {
            foreach (int hour in RefreshHours)
            {
                DateTime next = time.Date.AddHours(hour);
                if (next > time)
                {
                    return next;
                }
            }
            return time.Date.AddDays(1.0).AddHours(RefreshHours[0]);
        }

        /// <summary>
        /// New items once the next refresh hour has come.
        /// </summary>
        public void AutoRefresh()
        {
            DateTime now = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (this.AllStoreItemInfo.Count == 0 || this.NextRefreshTime <= now)
            {
                this.LastRefreshTime = now;
                this.GetNewStoreItem();
            }
        }

        /// <summary>
        /// The player's refresh: new items now, for the diamonds of today's next refresh.
        /// </summary>
        public void RefreshStoreItemInfo()
        {
            if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.CurrentRefreshPrice, "刷新黑市", IxviVexDataLog.ConsumeChangeType.BlackStoreRefresh))
            {
                DateTime today = MonoSingleton<ServerManager>.Instance.CurrentServerTime.Date;
                this.refreshTimes = this.refreshDay == today ? this.refreshTimes + 1 : 1;
                this.refreshDay = today;
                this.GetNewStoreItem();
            }
        }

        /// <summary>
        /// Draws every slot anew; the slots GetDisCountID names are sold at a discount.
        /// </summary>
        public void GetNewStoreItem()
        {
            this.AllStoreItemInfo.Clear();
            List<int> disCountID = this.GetDisCountID();
            for (int i = 1; i <= StoreItemNum; i++)
            {
                StoreItemInfo info = this.GetRandomStoreItem();
                if (info == null)
                {
                    break;
                }
                info.ID = i;
                if (disCountID.Contains(i))
                {
                    this.SetDisCount(info);
                }
                this.AllStoreItemInfo[i] = info;
            }
            this.SaveCommonStoreData();
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshBlackStore");
        }

        /// <summary>
        /// One of the items that have a price and are not in the store yet, a few of it.
        /// </summary>
        public StoreItemInfo GetRandomStoreItem()
        {
            List<ItemInfo> priced = new List<ItemInfo>();
            foreach (ItemInfo item in Singleton<ItemManager>.Instance.AllItemDic.Values)
            {
                if ((item.DiamondPrice > 0 || item.GoldPrice > 0) && !this.IsInStore(item))
                {
                    priced.Add(item);
                }
            }
            if (priced.Count == 0)
            {
                return null;
            }
            StoreItemInfo info = new StoreItemInfo(CommonRewardType.Item, priced[UnityEngine.Random.Range(0, priced.Count)], UnityEngine.Random.Range(1, 4));
            info.GetItemPrice();
            return info;
        }

        /// <summary>
        /// The slots sold at a discount: DisCountNum different slot IDs.
        /// </summary>
        public List<int> GetDisCountID()
        {
            List<int> ids = new List<int>();
            while (ids.Count < DisCountNum && ids.Count < StoreItemNum)
            {
                int id = UnityEngine.Random.Range(1, StoreItemNum + 1);
                if (!ids.Contains(id))
                {
                    ids.Add(id);
                }
            }
            return ids;
        }

        /// <summary>
        /// Gives a paid item once: a sold item gives nothing more.
        /// </summary>
        public void PurchaseItem(StoreItemInfo purchaseItemInfo)
        {
            if (purchaseItemInfo.IsSoldOut)
            {
                return;
            }
            RewardHelper.GetReward(purchaseItemInfo.GetReward(), RewardSourceType.Store);
            purchaseItemInfo.SoldThisItem();
            this.SaveCommonStoreData();
            Singleton<MessageManager>.Instance.CastEvent("Data", "BlackStorePurchase");
        }

        /// <summary>
        /// Keeps the store in the player's save and on the server.
        /// </summary>
        public void SaveCommonStoreData()
        {
            CommonStoreSaveData data = new CommonStoreSaveData();
            foreach (StoreItemInfo item in this.AllStoreItemInfo.Values)
            {
                data.StoreItemList.Add(item.GetStoreItemData());
                if (item.IsDiscount)
                {
                    data.DisCountID.Add(item.ID);
                }
            }
            data.LastRefreshTime = this.LastRefreshTime.ToString();
            data.RefreshTimes = this.refreshTimes;
            data.RefreshDay = this.refreshDay.ToString();
            LocalSaveDataManager.Instance.SaveHeroData(SaveKey, data);
            Singleton<ServerDataManager>.Instance.SaveCommonStoreData(data);
        }

        [SingletonData("LoadData")]
        public void LoadCommonSotreData()
        {
            this.AllStoreItemInfo.Clear();
            this.Load(LocalSaveDataManager.Instance.LoadHeroData<CommonStoreSaveData>(SaveKey));
        }

        /// <summary>
        /// The store as the server keeps it, in the login's "serverData".
        /// </summary>
        public void LoadStoreServerData(JsonData serverJD)
        {
            if (serverJD == null || !serverJD.IsObject || !((IDictionary)serverJD).Contains("serverData"))
            {
                return;
            }
            JsonData serverData = serverJD["serverData"];
            if (!serverData.IsObject || !((IDictionary)serverData).Contains(SaveKey) || serverData[SaveKey] == null)
            {
                return;
            }
            this.AllStoreItemInfo.Clear();
            this.Load(JsonMapper.ToObject<CommonStoreSaveData>(serverData[SaveKey].ToJson()));
        }

        private void Load(CommonStoreSaveData data)
        {
            if (data == null)
            {
                return;
            }
            foreach (NormalStoreItemSaveData item in data.StoreItemList)
            {
                StoreItemInfo info = new StoreItemInfo(item);
                if (data.DisCountID.Contains(info.ID))
                {
                    info.IsDiscount = true;
                    info.DiscountLable = DisCountLable;
                }
                this.AllStoreItemInfo[info.ID] = info;
            }
            DateTime.TryParse(data.LastRefreshTime, out this.LastRefreshTime);
            DateTime.TryParse(data.RefreshDay, out this.refreshDay);
            this.refreshTimes = data.RefreshTimes;
        }

        public const string DisCountLable = "8折";

        private void SetDisCount(StoreItemInfo info)
        {
            info.IsDiscount = true;
            info.DiscountLable = DisCountLable;
            info.Price = Math.Max(1, (int)info.Price * 8 / 10);
        }

        private bool IsInStore(ItemInfo item)
        {
            foreach (StoreItemInfo info in this.AllStoreItemInfo.Values)
            {
                if (info.Item != null && info.Item.ID == item.ID)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// What the black store saves: its slots, which of them are discounted, its last timed
    /// refresh, and the player's refreshes of the day.
    /// </summary>
    public class CommonStoreSaveData
    {
        public List<NormalStoreItemSaveData> StoreItemList = new List<NormalStoreItemSaveData>();
        public List<int> DisCountID = new List<int>();
        public string LastRefreshTime;
        public int RefreshTimes;
        public string RefreshDay;
    }
}
