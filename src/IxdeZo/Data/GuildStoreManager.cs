using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.UI;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The guild store. Its goods and the player's guild coins are kept by the server: the store is
    /// asked for after login, a purchase is paid in guild coins and a refresh in diamonds (the
    /// first refresh of a day is free, then dearer each time). Errors of these answers are shown
    /// by GuildDataManager, which also takes the guild coins from them.
    /// </summary>
    public class GuildStoreManager : Singleton<GuildStoreManager>
    {
        /// <summary>
        /// The goods, keyed from 1 in their order in the store.
        /// </summary>
        public Dictionary<int, GuildStoreItemInfo> AllGuildStoreInfo = new Dictionary<int, GuildStoreItemInfo>();

        private int refreshTimesToday;

        private GuildStoreItemInfo purchasingItem;

        private int refreshingCost;

        /// <summary>
        /// Diamonds that the next refresh costs.
        /// </summary>
        public int GuildRefreshPrice
        {
            get { return Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.GuildStore, this.refreshTimesToday); }
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandlerServerMessage);
            Singleton<AccountManager>.Instance.LoginEvent += new Action(this.Load);
        }

        /// <summary>
        /// Shows the store kept on this device, and asks the server for the store as it holds it.
        /// </summary>
        public void Load()
        {
            HeroInfo hero = User.Me.CurHero;
            if (hero != null && PlayerPrefsX.HasKey(hero.HeroUUID + "_GuildStoreData"))
            {
                this.LoadFromServer(JsonMapper.ToObject(PlayerPrefsX.GetString(hero.HeroUUID + "_GuildStoreData")));
            }
            this.Send("guildStore", new JsonData());
        }

        /// <summary>
        /// Keeps the store on this device in the shape the server sends it ("items", "refreshTimes").
        /// </summary>
        public void Save()
        {
            JsonData items = new JsonData();
            items.SetJsonType(JsonType.Array);
            foreach (GuildStoreItemInfo info in this.AllGuildStoreInfo.Values)
            {
                JsonData item = new JsonData();
                item["RewardType"] = (int)info.RewardType;
                item["RewardID"] = info.RewardID;
                item["Value"] = info.Value;
                item["Price"] = info.Price;
                item["IsSoldOut"] = info.IsSoldOut;
                items.Add(item);
            }
            JsonData store = new JsonData();
            store["items"] = items;
            store["refreshTimes"] = this.refreshTimesToday;
            PlayerPrefsX.SetString(User.Me.CurHero.HeroUUID + "_GuildStoreData", store.ToJson());
            PlayerPrefsX.Save();
        }

        /// <summary>
        /// The refresh was accepted: the new goods come in and the diamonds it cost are paid.
        /// </summary>
        public void HandlerRefreshStore(JsonData data)
        {
            this.LoadFromServer(data["store"]);
            User.Me.CurHero.AddDiamond(-this.refreshingCost);
            this.refreshingCost = 0;
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildStore");
        }

        public void PurchaseItem(GuildStoreItemInfo itemInfo)
        {
            if (itemInfo.IsSoldOut)
            {
                MessageHelper.ShowShortMessage(new string[] { "该商品已售罄！" });
                return;
            }
            if (Singleton<GuildDataManager>.Instance.MyGuildGoldNumber < itemInfo.Price)
            {
                MessageHelper.ShowShortMessage(new string[] { "你的公会币不足！" });
                return;
            }
            this.purchasingItem = itemInfo;
            JsonData data = new JsonData();
            data["index"] = itemInfo.Index;
            this.Send("guildStoreBuy", data);
        }

        public void RefreshStore()
        {
            int price = this.GuildRefreshPrice;
            if ((int)User.Me.CurHero.Diamond < price)
            {
                MessageHelper.ShowShortMessage(new string[] { "钻石不足！" });
                return;
            }
            this.refreshingCost = price;
            this.Send("guildStoreRefresh", new JsonData());
        }

        private void HandlerServerMessage(string key, JsonData data)
        {
            if (key != "guildStore" && key != "guildStoreBuy" && key != "guildStoreRefresh")
            {
                return;
            }
            IDictionary dict = data as IDictionary;
            if (dict == null || !dict.Contains("store"))
            {
                return;
            }
            if (key == "guildStoreBuy" && this.purchasingItem != null)
            {
                RewardHelper.GetReward(new CommonRewardData(this.purchasingItem.RewardType, this.purchasingItem.RewardID, this.purchasingItem.Value), RewardSourceType.Guild);
                User.Me.Save();
                this.purchasingItem = null;
                MessageHelper.ShowShortMessage(new string[] { "购买成功！" });
            }
            if (key == "guildStoreRefresh")
            {
                this.HandlerRefreshStore(data);
            }
            else
            {
                this.LoadFromServer(data["store"]);
            }
            this.Save();
            if (key == "guildStoreBuy")
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "SoldGuildStoreItem");
            }
        }

        /// <summary>
        /// Reads the store as the server holds it: "items" and today's "refreshTimes".
        /// </summary>
        public void LoadFromServer(JsonData myJsonData)
        {
            this.refreshTimesToday = (int)myJsonData["refreshTimes"];
            JsonData items = myJsonData["items"];
            for (int i = this.AllGuildStoreInfo.Count; i > items.Count; i--)
            {
                this.AllGuildStoreInfo.Remove(i);
            }
            for (int i = 0; i < items.Count; i++)
            {
                // A good already shown keeps its object, so the store's cells see it sold.
                GuildStoreItemInfo info;
                if (!this.AllGuildStoreInfo.TryGetValue(i + 1, out info))
                {
                    info = new GuildStoreItemInfo();
                }
                info.Index = i + 1;
                info.RewardType = (CommonRewardType)(int)items[i]["RewardType"];
                info.RewardID = (int)items[i]["RewardID"];
                info.Value = (int)items[i]["Value"];
                info.Price = (int)items[i]["Price"];
                info.IsSoldOut = (bool)items[i]["IsSoldOut"];
                this.AllGuildStoreInfo[info.Index] = info;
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
}
