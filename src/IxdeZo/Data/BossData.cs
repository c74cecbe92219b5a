using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A world boss level of the boss table and its two kill prizes.
    /// </summary>
    [Serializable]
    public class WorldBossData
    {
        public int LevelID;

        public string PrizeType1;

        public int PrizeID1;

        public int PrizeValue1;

        public string PrizeType2;

        public int PrizeID2;

        public int PrizeValue2;

        /// <summary>
        /// The boss's monster in the monster table, its level there and its ultimate skill.
        /// </summary>
        public int BossIDInAllList;

        public int BossLevel;

        public int UltraID;
    }

    /// <summary>
    /// A guild boss level of the boss table.
    /// </summary>
    [Serializable]
    public class GuildBossData
    {
        public int LevelID;

        public int BossID;

        public string PrizeType1;

        public int PrizeID1;

        public int PrizeValue1;

        public string PrizeType2;

        public int PrizeID2;

        public int PrizeValue2;
    }

    /// <summary>
    /// A reward the guild gets once its total damage on the boss reaches DamageValue.
    /// </summary>
    [Serializable]
    public class GuildBossTotalDamageRewardData
    {
        public int ID;

        public long DamageValue;

        public string PrizeType1;

        public int PrizeID1;

        public int PrizeValue1;

        public string PrizeType2;

        public int PrizeID2;

        public int PrizeValue2;

        public string PrizeType3;

        public int PrizeID3;

        public int PrizeValue3;
    }

    /// <summary>
    /// A guild boss as the guild has fought it: BossID is the boss level (LevelID of the table),
    /// in order; a boss with no health left is defeated.
    /// </summary>
    public class GuildBossSimpleData
    {
        public int BossID;

        public bool IsDefeated;

        public long HPRemain;

        public long totalHP;
    }

    /// <summary>
    /// A guild boss level of the boss table: LevelID and the monster (BOSSID) fought there.
    /// </summary>
    public class GuildBossInfo
    {
        public int LevelID;

        public int BOSSID;

        public GuildBossInfo(GuildBossData data)
        {
            this.LevelID = data.LevelID;
            this.BOSSID = data.BossID;
        }
    }

    /// <summary>
    /// The guild's bosses, the damage the guild has dealt them, and the player's challenges and
    /// encourage boosts of the day.
    /// </summary>
    public class GuildBossStatusInfo
    {
        public long TotalDamage;

        public int ChallengeChanceRemain = 3;

        /// <summary>
        /// Boosts bought today, each 10% more attack in the guild boss fight (at most 10).
        /// </summary>
        public int EncourageCount;

        /// <summary>
        /// False while the week's boss fight is being settled.
        /// </summary>
        public bool IsGuildBossFightAvailable = true;

        public List<GuildBossSimpleData> GuildBossDataList = new List<GuildBossSimpleData>();

        /// <summary>
        /// The guilds' damage ranking, as the server last sent it.
        /// </summary>
        public List<GuildBossGuildRankShowData> GuildRankDataList = new List<GuildBossGuildRankShowData>();
    }

    /// <summary>
    /// The player's guild: whether they are in one and its boss progress.
    /// </summary>
    public class GuildStatusInfo
    {
        public bool IsInGuild;

        public GuildBossStatusInfo BossInfo = new GuildBossStatusInfo();

        public GuildShowData BasicGuildData = new GuildShowData();

        public GuildAuthor MyAuthor = GuildAuthor.Member;

        public string GuildLeaderName = string.Empty;

        public string GuildDes = string.Empty;

        public int CurrentGuildEXP;

        public int EXPNeeded;

        public bool IsMaxLevel;

        public List<GuildMemberInfo> GuildMemberList = new List<GuildMemberInfo>();

        public List<GuildLogData> GuildLogList = new List<GuildLogData>();

        public GuildDonateInfo DonateInfo = new GuildDonateInfo();

        public GuildTechInfo TechInfo = new GuildTechInfo();

        public GuildGiftInfo GiftInfo = new GuildGiftInfo();
    }

    /// <summary>
    /// The world boss now in play.
    /// </summary>
    public class WorldBossSimpleData
    {
        public int BossID = 1;

        /// <summary>
        /// Which of the three bosses (1 lava, 2 frost, 3 storm) this level is.
        /// </summary>
        public int BossType = 1;

        public double HPRemain = 1d;

        public double totalHP = 1d;
    }
}
