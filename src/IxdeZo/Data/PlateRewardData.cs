/*
 * Describes weighted reward-table rows and turns each into a PlateRewardInfo, a RandomObject
 * carrying the row's Id and Weight plus a CommonRewardData built through RewardHelper. Both source
 * row types name their reward type as a string that Enum.Parse must match to a CommonRewardType
 * member, or construction throws.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    using System;
    using IxdeZo.Utils;
    using Utils;

    public class PlateRewardData
    {
        public int Id;
        public int Weight;
        public string RewardType;
        public int RewardID;
        public int RewardNum;
    }

    public class PlateRewardInfo : RandomObject
    {
        public CommonRewardData Reward;

        public PlateRewardInfo()
        {

        }

        public PlateRewardInfo(PlateRewardData data)
        {
            Id = data.Id;
            Weight = data.Weight;
            Reward = RewardHelper.GetCommonReward(
                (CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType)
                , data.RewardID
                , data.RewardNum);
        }

        public PlateRewardInfo(PrivilegeDiamondData data)
        {
            Id = data.Id;
            Weight = data.Weight;
            Reward = RewardHelper.GetCommonReward(
                (CommonRewardType) Enum.Parse(typeof(CommonRewardType), data.RewardType)
                , data.RewardID
                , data.RewardNum);
        }


        /// <summary>
        /// min and max bound a 40-wide window centred on 60 per step of Id: Id 1 gives -20 to 20,
        /// and Id 3 gives 100 to 140.
        /// </summary>
        public int min
        {
            get { return 60 * (Id - 1) - 20; }
        }

        public int max
        {
            get { return 60 * (Id - 1) + 20; }
        }

    }
}
