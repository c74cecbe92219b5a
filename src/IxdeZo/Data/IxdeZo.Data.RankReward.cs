/*
 * Plain data holders for ranking screens: reward table rows, PvP damage and activity power
 * standings, and guild power standings. Only RankRewardInfo does any work, turning a raw
 * RankRewardData row into a ready reward.
 */
namespace IxdeZo.Data
{
    [System.Serializable]
    public class RankRewardData
    {
        public int ID;
        /// <summary>
        /// Stored as a string, unlike the integer Rank of the standing entries below.
        /// </summary>
        public string Rank;
        public string RewardType;
        public int RewardId;
        public int RewardNum;
    }

    public class PvpDamageAccountInfo
    {
        public string HeroUUID;
        public int Rank;
        public string Name;
        public int PvpDamageAccount;

        public PvpDamageAccountInfo(string uuid, string name, int rank, int damage)
        {
            HeroUUID = uuid;
            Name = name;
            Rank = rank;
            PvpDamageAccount = damage;
        }
    }

    public class ActivityPowerInfo
    {
        public string HeroUUID;
        public int Rank;
        public string Name;

        public ActivityPowerInfo(string uuid, string name, int rank)
        {
            HeroUUID = uuid;
            Name = name;
            Rank = rank;
        }
    }

    public class RankRewardInfo
    {
        public int ID;
        public string Rank;
        public CommonRewardData theReward;

        public RankRewardInfo() { }

        /// <summary>
        /// RewardType must spell a CommonRewardType name or number, or Enum.Parse throws and no
        /// object is built; the parsed type, id and count go to RewardHelper, and its result is
        /// kept as theReward.
        /// </summary>
        public RankRewardInfo(RankRewardData data)
        {
            ID = data.ID;
            Rank = data.Rank;
            theReward = RewardHelper.GetCommonReward((CommonRewardType)System.Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardId, data.RewardNum);
        }
    }

    public class GuildTotalPowerInfo
    {
        public int Rank;
        public int GuildId;
        public int GuildIcon;
        public string GuildName;
        public int GuildLevel;
        public int Power;
        public string GuildMember;
    }
}
