// Stand-in for the game server: the world boss store of each player (goods, sold marks, refreshes today), kept with the player.
using System;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// "worldStore" answers the asker's store, "worldStoreBuy" (index from 1) marks one of its goods
    /// sold, "worldStoreRefresh" draws new goods. The client pays: courage essence for goods,
    /// diamonds for a refresh. The store is new each day; every answer carries
    /// "store": {"items", "refreshTimes"}, or "error".
    /// </summary>
    public sealed partial class GameServer
    {
        /// <summary>What the store draws from: reward type (5 item, 6 talent fragment, 10 pet fragment), id, number, price.</summary>
        private static readonly int[][] WorldStoreGoods =
        {
            new[] { 5, 1, 5, 30 }, new[] { 5, 22, 20, 50 }, new[] { 5, 24, 2, 40 }, new[] { 6, 1, 5, 60 },
            new[] { 6, 2, 5, 60 }, new[] { 10, 1, 5, 80 }, new[] { 10, 2, 5, 100 }, new[] { 10, 3, 5, 100 }
        };

        private const int WorldStoreSize = 6;

        private readonly Random worldStoreRandom = new Random();

        private JsonObject WorldStoreAnswer(string cmd, JsonObject player, JsonObject data)
        {
            if (cmd != "worldStore" && cmd != "worldStoreBuy" && cmd != "worldStoreRefresh")
            {
                return null;
            }
            var store = player["worldStore"] as JsonObject;
            string today = Clock().ToString("yyyy-MM-dd");
            if (store == null || (string)store["day"] != today)
            {
                store = new JsonObject { ["day"] = today, ["refreshTimes"] = 0, ["items"] = DrawWorldStore() };
                player["worldStore"] = store;
            }
            var items = (JsonArray)store["items"];
            if (cmd == "worldStoreBuy")
            {
                int index = Int(data, "index");
                var item = index >= 1 && index <= items.Count ? (JsonObject)items[index - 1] : null;
                if (item == null)
                {
                    return new JsonObject { ["error"] = "商品不存在" };
                }
                if ((bool)item["IsSoldOut"])
                {
                    return new JsonObject { ["error"] = "该商品已售罄！" };
                }
                item["IsSoldOut"] = true;
            }
            if (cmd == "worldStoreRefresh")
            {
                store["refreshTimes"] = Int(store, "refreshTimes") + 1;
                store["items"] = DrawWorldStore();
            }
            return new JsonObject
            {
                ["store"] = new JsonObject { ["items"] = store["items"].DeepClone(), ["refreshTimes"] = Int(store, "refreshTimes") }
            };
        }

        /// <summary>Six of the goods, in a random order.</summary>
        private JsonArray DrawWorldStore()
        {
            int[][] goods = (int[][])WorldStoreGoods.Clone();
            worldStoreRandom.Shuffle(goods);
            var items = new JsonArray();
            for (int i = 0; i < WorldStoreSize; i++)
            {
                int[] good = goods[i];
                items.Add(new JsonObject { ["RewardType"] = good[0], ["RewardID"] = good[1], ["Value"] = good[2], ["Price"] = good[3], ["IsSoldOut"] = false });
            }
            return items;
        }
    }
}
