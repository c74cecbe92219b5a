// Stand-in for the game server: the guild store of each player (goods, sold marks, refreshes today), kept with the guilds.
using System;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// "guildStore" answers the asker's store, "guildStoreBuy" (index from 1) sells one of its goods
    /// for guild coins, "guildStoreRefresh" draws new goods (the client pays the diamonds). The store
    /// is new each day; every answer carries "store": {"items", "refreshTimes"}.
    /// </summary>
    public sealed partial class GameServer
    {
        /// <summary>What the store draws from: reward type (5 item, 6 talent fragment), id, number, price.</summary>
        private static readonly int[][] GuildStoreGoods =
        {
            new[] { 5, 1, 5, 20 }, new[] { 5, 2, 3, 30 }, new[] { 5, 22, 1, 50 }, new[] { 5, 23, 1, 50 },
            new[] { 5, 24, 2, 40 }, new[] { 6, 1, 5, 60 }, new[] { 6, 2, 5, 60 }, new[] { 6, 3, 5, 80 }
        };

        private const int GuildStoreSize = 6;

        private readonly Random guildStoreRandom = new Random();

        private string GuildStoreAnswer(string cmd, JsonObject me, JsonObject data, JsonObject answer)
        {
            string today = Clock().ToString("yyyy-MM-dd");
            if ((string)me["StoreDay"] != today)
            {
                me["StoreDay"] = today;
                me["StoreRefresh"] = 0;
                me["StoreItems"] = DrawGuildStore();
            }
            JsonArray items = (JsonArray)me["StoreItems"];
            if (cmd == "guildStoreBuy")
            {
                int index = Int(data, "index");
                JsonObject item = index >= 1 && index <= items.Count ? (JsonObject)items[index - 1] : null;
                if (item == null)
                {
                    return "商品不存在";
                }
                if ((bool)item["IsSoldOut"])
                {
                    return "该商品已售罄！";
                }
                if (Int(me, "GuildGold") < Int(item, "Price"))
                {
                    return "你的公会币不足！";
                }
                me["GuildGold"] = Int(me, "GuildGold") - Int(item, "Price");
                item["IsSoldOut"] = true;
            }
            if (cmd == "guildStoreRefresh")
            {
                me["StoreRefresh"] = Int(me, "StoreRefresh") + 1;
                me["StoreItems"] = DrawGuildStore();
            }
            answer["store"] = new JsonObject
            {
                ["items"] = me["StoreItems"].DeepClone(),
                ["refreshTimes"] = Int(me, "StoreRefresh")
            };
            return null;
        }

        /// <summary>Six of the goods, in a random order.</summary>
        private JsonArray DrawGuildStore()
        {
            int[][] goods = (int[][])GuildStoreGoods.Clone();
            guildStoreRandom.Shuffle(goods);
            var items = new JsonArray();
            for (int i = 0; i < GuildStoreSize; i++)
            {
                int[] good = goods[i];
                items.Add(new JsonObject { ["RewardType"] = good[0], ["RewardID"] = good[1], ["Value"] = good[2], ["Price"] = good[3], ["IsSoldOut"] = false });
            }
            return items;
        }
    }
}
