using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// One level of a guild tech tree (HP or Damage): what it costs in guild gold and the bonus it
    /// gives, a fraction (0.05 is +5%).
    /// </summary>
    public class GuildTechItemData
    {
        public GuildTechBonusType bonusType;

        public int techLevel;

        public ObscuredInt costGold;

        public float value;

        public bool isPurchased;
    }

    /// <summary>
    /// A row of the GuildTechData table.
    /// </summary>
    public class GuildTechData
    {
        public string BonusType;

        public int Level;

        public int CostGold;

        public float Value;
    }
}
