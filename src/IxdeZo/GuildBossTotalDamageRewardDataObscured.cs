using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;

namespace IxdeZo
{
    /// <summary>
    /// A guild boss total-damage reward row held as obscured values.
    /// </summary>
    public class GuildBossTotalDamageRewardDataObscured
    {
        public ObscuredInt ID;

        public long DamageValue;

        public GuildBossTotalDamageRewardDataObscured(GuildBossTotalDamageRewardData data)
        {
            this.ID = data.ID;
            this.DamageValue = data.DamageValue;
        }
    }
}
