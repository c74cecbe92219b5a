using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A row of a wish pool (pet fragments, genius fragments, totems): a reward and its weight.
    /// </summary>
    [Serializable]
    public class PetActivityRewardData
    {
        public int ID;
        public string RewardType;
        public int RewardID;
        public int RewardValue;
        public float Weight;
    }

    public class PetActivityRewardInfo
    {
        public int Id;
        public CommonRewardData PetReward;
        public float Weight;

        public PetActivityRewardInfo(PetActivityRewardData data)
        {
            Id = data.ID;
            Weight = data.Weight;
            PetReward = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardValue);
        }
    }
}
