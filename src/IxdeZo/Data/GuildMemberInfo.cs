using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// One member of a guild, as the server keeps it.
    /// </summary>
    public class GuildMemberInfo
    {
        public string HeroUUID;

        public string UserHeroName;

        public HeroType HeroType;

        public ObscuredInt CurLevel;

        public int TotalLevel;

        public int UpgradeLevel;

        public int RebornLevel;

        public int CardType;

        public int FrameID;

        public int Privilege;

        public long FightPower;

        public GuildAuthor MemberAuthor = GuildAuthor.Member;

        /// <summary>
        /// Seconds since the member was last on line.
        /// </summary>
        public int OffLineTime;

        public long GuildBossDamage;

        public int damageRank;
    }
}
