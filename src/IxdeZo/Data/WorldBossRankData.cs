using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A prize band of the world boss damage ranking (Rank is the band's text, e.g. "1" or "4-10").
    /// </summary>
    [Serializable]
    public class WorldBossRankRewardData
    {
        public string Rank;

        public int MinRank;

        public int MaxRank;

        public string RewardType1;

        public int RewardID1;

        public int RewardNum1;

        public string RewardType2;

        public int RewardID2;

        public int RewardNum2;
    }

    /// <summary>
    /// What the members of the guilds ranked first to third on the world boss get.
    /// </summary>
    [Serializable]
    public class WorldBossGuildRankRewardData
    {
        public int GuildRank;

        public int RewardNum1;

        public int RewardNum2;
    }

    /// <summary>
    /// The diamonds the n-th encourage boost of the day costs.
    /// </summary>
    [Serializable]
    public class WorldBossEncourageCostData
    {
        public int Count;

        public int CurCost;
    }

    /// <summary>
    /// A guild on the world boss guild ranking.
    /// </summary>
    public class WorldBossGuildRankShowData
    {
        public int GuildRank;

        public string GuildName;

        public int GuildIconID;

        public long TotalDMG;
    }

    /// <summary>
    /// A player on the world boss damage ranking.
    /// </summary>
    public class WorldAttenderInfo
    {
        public string UserHeroName;

        public HeroType HeroType;

        public ObscuredInt CurLevel;

        public int FrameID;

        public int CardType;

        public int Privilege;

        public int RebornLevel;

        public int FightPower;

        public long WorldBossDamage;

        public int damageRank;

        public string guildName = string.Empty;
    }
}

namespace IxdeZo.UI
{
    /// <summary>
    /// The encourage cost as the window holds it, kept obscured in memory.
    /// </summary>
    public class WorldBossEncourageCostDataObscured
    {
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt CurCost;

        public WorldBossEncourageCostDataObscured(IxdeZo.Data.WorldBossEncourageCostData data)
        {
            this.CurCost = data.CurCost;
        }
    }
}
