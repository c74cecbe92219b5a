using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// The guild shown on a player's profile.
    /// </summary>
    public class SimpleGuildData
    {
        public bool IsInGuild;

        public ObscuredInt GuildIconID;

        public ObscuredInt GuildLevel;

        public string GuildName = string.Empty;
    }
}
