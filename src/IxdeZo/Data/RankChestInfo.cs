/*
 * Describes a ranking chest activity, built either from activity data through the base class or
 * from server chest data. For server data, the reward JSON array text is parsed into reward
 * entries. Reward types are matched to enum names, and the spelling "Honor" is accepted as
 * "Honour".
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace IxdeZo.Data
{
    public class RankChestInfo:BaseActivityInfo
    {
        public RankChestInfo(EDActivityData data)
            : base(data)
        {
        }
        
        
        public RankChestInfo(ChestServerData data)
        {
            ID = data.ChestId;
            ActivityName = data.ActivityName;
            RewardList = new List<CommonRewardData>();
            RewardList = DealJsonArray(data.Reward);
        }

        private List<CommonRewardData> DealJsonArray(string data)
        {
            var result = new List<CommonRewardData>();
            var jsonArray = JsonMapper.ToObject(data);

            for (int i = 0; i < jsonArray.Count; i++)
            {
                var jsonData = jsonArray[i];
                var rewardType = jsonData["Type"].ToString();
                if (rewardType == "Honor")
                {
                    rewardType = "Honour";
                }
                
                // Each array element needs "Type" and "Value", while "ID" is optional and defaults
                // to 0. Value is parsed as a float and then truncated, so "2.7" yields an amount
                // of 2.
                var rewardValue = float.Parse(jsonData["Value"].ToString());
                var rewardId = 0;
                if (((IDictionary)jsonData).Contains("ID"))
                {
                    rewardId = int.Parse(jsonData["ID"].ToString());
                }
                
                if (rewardType == "Honor")
                {
                    rewardType = "Honour";
                }
                // Enum.Parse throws if the type text is not a CommonRewardType name, which aborts
                // the whole constructor.
                var reward = RewardHelper.GetCommonReward((CommonRewardType)System.Enum.Parse(typeof
                    (CommonRewardType), rewardType), rewardId, (int)rewardValue);
                result.Add(reward);
            }


            return result;
        }
        public override string ActivitySource
        {
            get { return "战力排行榜宝箱"; }
        }
    }
}
