// Stand-in for the game server: the managers' saves that the login answer hands back, each in the shape its reader parses.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// The login answer carries each manager's kept save under its reader's key:
    /// {"signUpSaveData":{"SignUpSaveData":"(the JSON text saved under SignUpData)"}, ...}. A part
    /// whose saves the server does not keep is left out.
    /// </summary>
    public sealed partial class GameServer
    {
        // The reader's key, then pairs of the key inside it and the key the client saved under.
        private static readonly string[][] SaveParts =
        {
            new[] { "dressStoreData", "DressStoreData", "DressStoreData", "LastRefreshTime", "DressLastRefreshTime" },
            new[] { "signUpSaveData", "SignUpSaveData", "SignUpData" },
            new[] { "taskData", "Achievement", "AchievementTaskData", "Daily", "DailyTaskData", "Chest", "ChestTaskData" },
            new[] { "guildTaskCommonData", "GuildCommonData", "GuildTaskCommonData" },
            new[] { "guildTaskListData", "CurrentData", "GuildTaskList", "FinishData", "GuildTaskHistory" },
            new[] { "purchaseActivityData", "SumUpDiamond", "PurchaseSumUpData", "DailyDiamond", "PurchaseDailyData" },
            new[] { "purchaseSevenDaily", "PurchaseSevenDaily", "SevenDayDiamondData" },
            new[] { "activityData", "SevenDayActivity", "EDActivityCommonData", "SevenDayActivityInfo", "EDActivityData" },
            new[] { "timeLimitedGift", "CommonTimeLimitedActivity", "TimeLimitedCommonData", "PrivilegeGift", "TimeLimitedGiftData", "TotalLogin", "TimeLimitedLoginData", "TotalConsume", "TimeLimitedConsumeData", "TotalPurchase", "TimeLimitedPurchaseData" },
            new[] { "developFund", "CommonFundData", "DevelopFundCommonData", "CommonFundDataList", "DevelopFundData" },
            new[] { "privilegeRewardData", "PrivilegeRewardData", "PrivilegeData" },
            new[] { "weeklyActivityData", "WeeklyActivityData", "WeeklyActivityData", "WeeklyActivityList", "WeeklyTaskData" },
            new[] { "plateData", "plateReward", "TurnPlateData" },
            new[] { "powerRankReward", "PowerRankReward", "PowerRankRewardData" }
        };

        private static JsonObject SavesLogin(JsonObject answer, JsonObject saved)
        {
            foreach (string[] part in SaveParts)
            {
                var texts = new JsonObject();
                for (int i = 1; i < part.Length && texts != null; i += 2)
                {
                    JsonNode kept = saved[part[i + 1]];
                    if (kept == null)
                    {
                        texts = null;
                    }
                    else
                    {
                        texts[part[i]] = kept.GetValueKind() == JsonValueKind.String ? (string)kept : kept.ToJsonString();
                    }
                }
                if (texts != null)
                {
                    answer[part[0]] = texts;
                }
            }
            return answer;
        }
    }
}
