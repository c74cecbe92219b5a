using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The world boss store. Its goods are kept by the server (asked for after login, one
    /// request a purchase or a refresh); they are paid in courage essence, which the world boss
    /// fights give. A refresh costs diamonds: the first of a day is free, then dearer each time.
    /// The store keeps the player's essence with its own save, here and on the server.
    /// </summary>
    public class WorldStoreManager : Singleton<WorldStoreManager>
    {
        public const string SaveKey = "WorldStoreData";

        /// <summary>
        /// The goods, keyed from 1 in their order in the store.
        /// </summary>
        public Dictionary<int, WorldStoreItemInfo> AllWorldStoreInfo = new Dictionary<int, WorldStoreItemInfo>();

        private int refreshTimesToday;

        private WorldStoreItemInfo purchasingItem;

        private int refreshingCost;

        private bool loading;

        /// <summary>
        /// Diamonds that the next refresh costs.
        /// </summary>
        public int WorldRefreshPrice
        {
            get { return Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.WorldStore, this.refreshTimesToday); }
        }

        /// <summary>
        /// The essence kept on this device for the current hero.
        /// </summary>
        [SingletonData("LoadData")]
        public void InitLocalData()
        {
            this.AllWorldStoreInfo.Clear();
            this.refreshTimesToday = 0;
            WorldStoreSaveData data = LocalSaveDataManager.Instance.LoadHeroData<WorldStoreSaveData>(SaveKey);
            this.loading = true;
            Singleton<WorldBossManager>.Instance.MyCourageEssenceNumber = data == null ? 0 : data.CourageEssence;
            this.loading = false;
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandlerServerMessage);
            Singleton<AccountManager>.Instance.LoginEvent += new Action(this.Load);
            Singleton<MessageManager>.Instance.AddListener(this.HandleDataEvent, "Data");
        }

        /// <summary>
        /// Every change of the essence (a fight's reward, a purchase) is saved.
        /// </summary>
        private void HandleDataEvent(string key, Hashtable hash)
        {
            if (key == "CourageEssence" && !this.loading)
            {
                this.Save();
            }
        }

        /// <summary>
        /// Asks the server for the store.
        /// </summary>
        public void Load()
        {
            this.Send("worldStore", new JsonData());
        }

        public void PurchaseItem(WorldStoreItemInfo item)
        {
            if (item.IsSoldOut)
            {
                MessageHelper.ShowShortMessage(new string[] { "该商品已售罄！" });
                return;
            }
            if (Singleton<WorldBossManager>.Instance.MyCourageEssenceNumber < item.Price)
            {
                MessageHelper.ShowShortMessage(new string[] { "你的勇气精华不足！" });
                return;
            }
            this.purchasingItem = item;
            JsonData data = new JsonData();
            data["index"] = item.ID;
            this.Send("worldStoreBuy", data);
        }

        public void RefreshStore()
        {
            int price = this.WorldRefreshPrice;
            if ((int)User.Me.CurHero.Diamond < price)
            {
                MessageHelper.ShowShortMessage(new string[] { "钻石不足！" });
                return;
            }
            this.refreshingCost = price;
            this.Send("worldStoreRefresh", new JsonData());
        }

        private void HandlerServerMessage(string key, JsonData data)
        {
            if (key != "worldStore" && key != "worldStoreBuy" && key != "worldStoreRefresh")
            {
                return;
            }
            IDictionary dict = data as IDictionary;
            if (dict == null)
            {
                return;
            }
            if (dict.Contains("error") && data["error"] != null)
            {
                this.purchasingItem = null;
                MessageHelper.ShowShortMessage(new string[] { data["error"].ToString() });
                return;
            }
            if (!dict.Contains("store"))
            {
                return;
            }
            if (key == "worldStoreRefresh")
            {
                this.HandlerRefreshStore(data);
                return;
            }
            if (key == "worldStoreBuy" && this.purchasingItem != null)
            {
                WorldStoreItemInfo item = this.purchasingItem;
                this.purchasingItem = null;
                RewardHelper.GetReward(this.GetReward(item), RewardSourceType.Store);
                Singleton<WorldBossManager>.Instance.MyCourageEssenceNumber = Singleton<WorldBossManager>.Instance.MyCourageEssenceNumber - item.Price;
                this.LoadFromServer(data["store"]);
                MessageHelper.ShowShortMessage(new string[] { "购买成功！" });
                Singleton<MessageManager>.Instance.CastEvent("Data", "SoldWorldStoreItem");
                return;
            }
            this.LoadFromServer(data["store"]);
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshWorldStore");
        }

        /// <summary>
        /// The server drew new goods: the refresh's diamonds are paid now.
        /// </summary>
        public void HandlerRefreshStore(JsonData serverData)
        {
            User.Me.CurHero.AddDiamond(-this.refreshingCost);
            this.refreshingCost = 0;
            User.Me.Save();
            this.LoadFromServer(serverData["store"]);
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshWorldStore");
        }

        public void Save()
        {
            WorldStoreSaveData data = new WorldStoreSaveData();
            data.CourageEssence = Singleton<WorldBossManager>.Instance.MyCourageEssenceNumber;
            LocalSaveDataManager.Instance.SaveHeroData(SaveKey, data);
            Singleton<ServerDataManager>.Instance.SaveWorldStoreData(data);
        }

        /// <summary>
        /// Reads the store as the server holds it: "items" and today's "refreshTimes".
        /// </summary>
        public void LoadFromServer(JsonData serverData)
        {
            this.refreshTimesToday = (int)serverData["refreshTimes"];
            JsonData items = serverData["items"];
            for (int i = items.Count + 1; this.AllWorldStoreInfo.ContainsKey(i); i++)
            {
                this.AllWorldStoreInfo.Remove(i);
            }
            for (int i = 0; i < items.Count; i++)
            {
                // A slot keeps its object, so the store's tiles show its new state.
                WorldStoreItemInfo info;
                if (!this.AllWorldStoreInfo.TryGetValue(i + 1, out info))
                {
                    info = new WorldStoreItemInfo();
                }
                info.ID = i + 1;
                info.Item = null;
                info.Genius = null;
                info.Pet = null;
                info.RewardType = (CommonRewardType)(int)items[i]["RewardType"];
                int rewardId = (int)items[i]["RewardID"];
                switch (info.RewardType)
                {
                    case CommonRewardType.Item:
                        info.Item = Singleton<ItemManager>.Instance.GetItemInfoByID(rewardId);
                        break;
                    case CommonRewardType.GeniusFrag:
                    case CommonRewardType.Genius:
                        info.Genius = Singleton<GeniusManager>.Instance.GetGeniusInfoById(rewardId);
                        break;
                    case CommonRewardType.PetFrag:
                    case CommonRewardType.Pet:
                        info.Pet = Singleton<PetManager>.Instance.AllPetList[rewardId];
                        break;
                }
                info.Value = (int)items[i]["Value"];
                info.Price = (int)items[i]["Price"];
                info.IsSoldOut = (bool)items[i]["IsSoldOut"];
                this.AllWorldStoreInfo[info.ID] = info;
            }
        }

        private CommonRewardData GetReward(WorldStoreItemInfo item)
        {
            switch (item.RewardType)
            {
                case CommonRewardType.Item:
                    return new CommonRewardData(item.RewardType, item.Item, (int)item.Value);
                case CommonRewardType.PetFrag:
                case CommonRewardType.Pet:
                    return new CommonRewardData(item.RewardType, item.Pet, (int)item.Value);
                default:
                    return new CommonRewardData(item.RewardType, item.Genius, (int)item.Value);
            }
        }

        private void Send(string cmd, JsonData data)
        {
            HeroInfo hero = User.Me.CurHero;
            if (hero != null)
            {
                data["HeroUUID"] = hero.HeroUUID;
                data["UserHeroName"] = hero.UserHeroName;
            }
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }
    }

    /// <summary>
    /// What the world store saves: the courage essence the player holds.
    /// </summary>
    public class WorldStoreSaveData
    {
        public int CourageEssence;
    }
}
