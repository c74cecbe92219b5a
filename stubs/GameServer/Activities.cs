// Stand-in for the game server: the activities it runs (activities.json in the data folder) and the prize wheel's table.
using System.IO;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// The login answer carries the open activities ("activityKey": the key list as JSON text and
    /// the server's reward overrides) and the prize wheel's slots ("plateReward", as JSON text).
    /// </summary>
    public sealed partial class GameServer
    {
        private const string DefaultActivities = "[" +
            "{\"ButtonName\":\"btn_sevenDay\",\"ActivityName\":\"七日登录\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_fund\",\"ActivityName\":\"成长基金\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":0,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_priGift\",\"ActivityName\":\"特价礼包\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_totalLogin\",\"ActivityName\":\"累积登录\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_plate\",\"ActivityName\":\"幸运转盘\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":0,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_petActivity\",\"ActivityName\":\"精灵寻宝\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_weeklyActivity\",\"ActivityName\":\"每周任务\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_firstBuy\",\"ActivityName\":\"首充\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_dailyDiamond\",\"ActivityName\":\"每日充值\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_sumDiamond\",\"ActivityName\":\"累计充值\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_totalCost\",\"ActivityName\":\"累计消费\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_purchaseBack\",\"ActivityName\":\"充值返利\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_privilegePlate\",\"ActivityName\":\"钻石转盘\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_diamond\",\"ActivityName\":\"超级补偿\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_dungeonDouble\",\"ActivityName\":\"地牢双倍\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_powerRank\",\"ActivityName\":\"战力排行\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_pvpDamageRank\",\"ActivityName\":\"竞技伤害排行\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_rankPrize\",\"ActivityName\":\"排行奖励\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
            "{\"ButtonName\":\"btn_changeCode\",\"ActivityName\":\"兑换码\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":0,\"DiscountValue\":0}" +
            "]";

        private const string PlateRewards = "[" +
            "{\"Id\":1,\"Weight\":30,\"RewardType\":\"Gold\",\"RewardID\":0,\"RewardNum\":5000}," +
            "{\"Id\":2,\"Weight\":10,\"RewardType\":\"Diamond\",\"RewardID\":0,\"RewardNum\":50}," +
            "{\"Id\":3,\"Weight\":30,\"RewardType\":\"Gold\",\"RewardID\":0,\"RewardNum\":10000}," +
            "{\"Id\":4,\"Weight\":5,\"RewardType\":\"Diamond\",\"RewardID\":0,\"RewardNum\":200}," +
            "{\"Id\":5,\"Weight\":20,\"RewardType\":\"Gold\",\"RewardID\":0,\"RewardNum\":20000}," +
            "{\"Id\":6,\"Weight\":5,\"RewardType\":\"Diamond\",\"RewardID\":0,\"RewardNum\":500}" +
            "]";

        private JsonObject ActivityLogin(JsonObject answer)
        {
            string file = Path.Combine(dataDir, "activities.json");
            string keys = File.Exists(file) ? File.ReadAllText(file) : DefaultActivities;
            answer["activityKey"] = new JsonObject { ["activityKey"] = keys, ["activityReward"] = new JsonArray() };
            answer["plateReward"] = new JsonObject { ["plateReward"] = PlateRewards };
            return answer;
        }
    
        /// <summary>
        /// The pet event's score ranking: the asker's score (sent with the request) is kept, and
        /// every player who has one is ranked by it.
        /// </summary>
        private JsonObject PetActivityRank(JsonObject me, JsonObject data)
        {
            me["petActivity"] = new JsonObject { ["HeroUUID"] = (string)data["HeroUUID"], ["Name"] = (string)data["Name"], ["Score"] = (int)Number(data["Score"]) };
            var rows = new System.Collections.Generic.List<JsonObject>();
            foreach (var file in Directory.GetFiles(playersDir, "*.json"))
            {
                var player = JsonNode.Parse(File.ReadAllText(file)).AsObject();
                if ((string)player["account"] == (string)me["account"])
                {
                    player = me;
                }
                if (player["petActivity"] is JsonObject row)
                {
                    rows.Add((JsonObject)row.DeepClone());
                }
            }
            rows.Sort((a, b) => Number(b["Score"]).CompareTo(Number(a["Score"])));
            var list = new JsonArray();
            int myRank = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i]["Rank"] = i + 1;
                if ((string)rows[i]["HeroUUID"] == (string)data["HeroUUID"])
                {
                    myRank = i + 1;
                }
                list.Add(rows[i]);
            }
            return new JsonObject { ["petActivityRank"] = list, ["myRank"] = myRank };
        }
    }
}
