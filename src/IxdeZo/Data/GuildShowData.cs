namespace IxdeZo.Data
{
    /// <summary>
    /// A guild as the lists show it: its name, badge, level, rank, power, members and entry rule.
    /// </summary>
    public class GuildShowData
    {
        public int GuildID;

        public string GuildName;

        public int GuildIconID = 1;

        public int GuildLevel = 1;

        public int GuildRank;

        public long GuildTotalPower;

        public int CurMemberCount;

        public int CurMaxMember;

        public TermsOfEntry EntryTerm;

        public int EntryPowerNeeded;
    }
}
