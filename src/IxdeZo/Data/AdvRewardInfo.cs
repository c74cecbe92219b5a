using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A row of an adventure reward table: a reward and its weight in the draw.
    /// </summary>
    [Serializable]
    public class AdvRewardData
    {
        public int ID;
        public string RewardType;
        public int RewardID;
        public int RewardValue;
        public float Weight;
    }

    public class AdvRewardInfo
    {
        public int Id;
        public CommonRewardData Reward;
        public float Weight;

        public AdvRewardInfo(AdvRewardData data)
        {
            Id = data.ID;
            Weight = data.Weight;
            Reward = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardValue);
        }
    }
}
