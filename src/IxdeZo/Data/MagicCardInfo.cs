using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the magic card table: a reward a card of that ID may turn up, with its weight.
    /// </summary>
    [Serializable]
    public class MagicCardData
    {
        public int ID;

        public string RewardType;

        public int RewardID;

        public int RewardNum;

        public int Weight;
    }

    public class MagicCardSaveData
    {
        public int ID;

        public int OpenTimes;
    }

    /// <summary>
    /// A magic card: up to two of its three cards may be turned over; each turn draws one of its
    /// rewards by weight and gives it to the hero.
    /// </summary>
    public class MagicCardInfo
    {
        public const int MaxOpenTimes = 2;

        private static readonly Random random = new Random();

        public int ID;

        public int OpenTimes;

        public CommonRewardData CurrentReward;

        public List<MagicCardData> RewardPool = new List<MagicCardData>();

        public MagicCardInfo(int id)
        {
            this.ID = id;
            this.RewardPool = MonoSingleton<LocalData>.Instance.MagicCardDataList.FindAll(t => t.ID == id);
        }

        /// <summary>
        /// Turns a card over: draws the reward and gives it. Past the second turn nothing happens.
        /// </summary>
        public void OpenMagicCard()
        {
            if (this.OpenTimes >= MaxOpenTimes || this.RewardPool.Count == 0)
            {
                return;
            }
            int total = 0;
            foreach (MagicCardData data in this.RewardPool)
            {
                total += data.Weight;
            }
            int roll = random.Next(Math.Max(total, 1));
            MagicCardData drawn = this.RewardPool[this.RewardPool.Count - 1];
            foreach (MagicCardData data in this.RewardPool)
            {
                if (roll < data.Weight)
                {
                    drawn = data;
                    break;
                }
                roll -= data.Weight;
            }
            this.OpenTimes++;
            this.CurrentReward = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), drawn.RewardType), drawn.RewardID, drawn.RewardNum);
            RewardHelper.GetReward(this.CurrentReward, RewardSourceType.Activity);
            Singleton<MagicCardManager>.Instance.Save();
        }

        public MagicCardSaveData GetSaveData()
        {
            return new MagicCardSaveData { ID = this.ID, OpenTimes = this.OpenTimes };
        }
    }
}
