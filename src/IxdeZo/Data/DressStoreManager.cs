/*
 * Runs a costume store of six slots, keyed 1 to 6, each holding a random costume drawn for the
 * matching FashionPos value. The slots are rerolled when seven days have passed since
 * LastRefreshTime, or when a diamond refresh is paid, whose price depends on how many paid
 * refreshes were made today. After each refresh or purchase the slots and the refresh time go to
 * both local hero data and the server. The loaders first fill all six slots with random items,
 * then replace them with a saved list if that list has entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using XLua;

namespace IxdeZo.Data
{
    [Hotfix(HotfixFlag.Stateless)]
    [LuaCallCSharp(GenFlag.No)]
    public class DressStoreManager : Singleton<DressStoreManager>
    {
        /// <summary>
        /// The item that costume coins are.
        /// </summary>
        public const int FashionCoinItemId = 1;

        /// <summary>
        /// Keys match each item's ID. After a load they are the saved IDs rather than always 1 to
        /// 6.
        /// </summary>
        public Dictionary<int, StoreItemInfo> AllDressItemDic = new Dictionary<int, StoreItemInfo>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime lastRefreshTime;

        public DateTime LastRefreshTime
        {
            get
            {
                return this.lastRefreshTime;
            }
            private set
            {
                this.lastRefreshTime = value;
            }
        }

        /// <summary>
        /// This turns negative once the next refresh time has passed and the store has not been
        /// refreshed yet.
        /// </summary>
        public TimeSpan RefreshTimeSpan
        {
            get
            {
                return this.NextFreshTime - MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            }
        }

        public DateTime NextFreshTime
        {
            get
            {
                // A refresh at 10:00 on one day gives a next refresh at 10:00 seven days later.
                return this.LastRefreshTime.AddDays(7.0);
            }
        }

        public ObscuredInt RefreshDressStorePrice
        {
            get
            {
                // The price is looked up by today's paid refresh count, which
                // RefreshDressStoreByDiamond increments, so each paid refresh can raise the next
                // price.
                return Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.DressStore, (int)Singleton<DailyDataManager>.Instance.DressStoreRefreshTime);
            }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            // A new hero starts the seven-day timer now, and RefreshDressItem then sets it again
            // and saves.
            this.LastRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            this.RefreshDressItem();
        }

        public void ReSetHeroData()
        {
            // Rerolls the slots without changing LastRefreshTime or saving.
            this.GoRefreshDressItem();
        }


        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            AccountManager.Instance.ServerDataEvent += new AccountManager.ServerDataEventHandler(this.HandleTimeRelateEvent);
        }

        private void HandleTimeRelateEvent(JsonData data)
        {
            // An empty value keeps the current refresh time. If seven days have already passed,
            // RefreshDressItem resets the time to now and saves.
            string text = data["DressLastRefreshTime"].ToString();
            if (!string.IsNullOrEmpty(text))
            {
                this.LastRefreshTime = DateTime.Parse(text);
            }
            if (this.NextFreshTime <= MonoSingleton<ServerManager>.Instance.CurrentServerTime)
            {
                this.RefreshDressItem();
            }
        }

        public void RefreshDressStoreByDiamond()
        {
            // The counter is incremented before the reroll, so both the saved state and the next
            // price reflect this refresh.
            if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, (int)this.RefreshDressStorePrice, "刷新时装商店",IxviVexDataLog.ConsumeChangeType.RefreshDressStore))
            {
                Singleton<DailyDataManager>.Instance.DressStoreRefreshTime++;
                this.GoRefreshDressItem();
                this.Save();
            }
        }

        public void BuyFashion(StoreItemInfo item)
        {
            // Costs are paid in costume coins. The event and Save below run even when the cost
            // check fails.
            if (RewardHelper.IsCostAvailable(UsedItemType.Fashion, (int)item.Price, "purchase",IxviVexDataLog.ConsumeChangeType.Other))
            {
                RewardHelper.GetReward(item.GetReward(), RewardSourceType.Store);
                item.SoldThisItem();
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "BuyFashion");
            this.Save();
        }

        private void GoRefreshDressItem()
        {
            for (int i = 1; i < 7; i++)
            {
                this.AllDressItemDic[i] = new StoreItemInfo();
            }
            for (int j = 1; j < 7; j++)
            {
                // Slot j is filled from FashionPos j, so slot numbers and position values must
                // stay aligned.
                FashionInfo randomFashionInfo = Singleton<FashionManager>.Instance.GetRandomFashionInfo((FashionPos)j);
                this.AllDressItemDic[j] = new StoreItemInfo(CommonRewardType.Fashion, randomFashionInfo.GetCopy());
                this.AllDressItemDic[j].ID = j;
                // Called after ID is set, so the item is complete before it is priced.
                this.AllDressItemDic[j].GetItemPrice();
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshFashion");
        }

        public void RefreshDressItem()
        {
            // The timer is reset before Save so that the stored time is the new one.
            this.LastRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            this.GoRefreshDressItem();
            this.Save();
        }

        public void Save()
        {
            List<NormalStoreItemSaveData> list = new List<NormalStoreItemSaveData>();
            foreach (StoreItemInfo current in this.AllDressItemDic.Values)
            {
                list.Add(current.GetStoreItemData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("_FashionStoreList", list);
            // The time is stored as DateTime.ToString() text, which the handlers read back with
            // DateTime.Parse.
            Singleton<ServerDataManager>.Instance.SaveDressStoreData(list, this.LastRefreshTime.ToString());
        }

        [SingletonData("LoadData")]
        public void LoadDressStoreData()
        {
            // These random slots remain in place only when no local list exists or the list is
            // empty.
            for (int i = 1; i < 7; i++)
            {
                FashionInfo randomFashionInfo = Singleton<FashionManager>.Instance.GetRandomFashionInfo((FashionPos)i);
                this.AllDressItemDic[i] = new StoreItemInfo(CommonRewardType.Fashion, randomFashionInfo.GetCopy());
                this.AllDressItemDic[i].ID = i;
                this.AllDressItemDic[i].GetItemPrice();
            }
            List<NormalStoreItemSaveData> list = LocalSaveDataManager.Instance.LoadHeroDataList<NormalStoreItemSaveData>("_FashionStoreList");
            if (list != null && list.Count > 0)
            {
                // Dictionary.Add throws if the saved list has two entries with the same ID.
                this.AllDressItemDic.Clear();
                foreach (NormalStoreItemSaveData current in list)
                {
                    StoreItemInfo value = new StoreItemInfo(current);
                    this.AllDressItemDic.Add(value.ID, value);
                }
            }
        }

        public void LoadDressStoreDataFromServer(JsonData data)
        {
            for (int i = 1; i < 7; i++)
            {
                FashionInfo randomFashionInfo = Singleton<FashionManager>.Instance.GetRandomFashionInfo((FashionPos)i);
                this.AllDressItemDic[i] = new StoreItemInfo(CommonRewardType.Fashion, randomFashionInfo.GetCopy());
                this.AllDressItemDic[i].ID = i;
                this.AllDressItemDic[i].GetItemPrice();
            }
            JsonData jsonData = data["dressStoreData"];
            // The server nests the list as a JSON string under dressStoreData.DressStoreData.
            List<NormalStoreItemSaveData> list = JsonHelper.JsonToClasses<NormalStoreItemSaveData>(jsonData["DressStoreData"].ToString());
            if (list != null && list.Count > 0)
            {
                this.AllDressItemDic.Clear();
                foreach (NormalStoreItemSaveData current in list)
                {
                    StoreItemInfo value = new StoreItemInfo(current);
                    this.AllDressItemDic.Add(value.ID, value);
                }
            }
            // LitJson objects are cast to IDictionary to test for the key. If the key is missing
            // or empty, the current time is kept. Unlike HandleTimeRelateEvent, this does not
            // trigger a refresh.
            if (((IDictionary)jsonData).Contains("LastRefreshTime"))
            {
                string text = jsonData["LastRefreshTime"].ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    this.LastRefreshTime = DateTime.Parse(text);
                }
            }
        }
    }
}
