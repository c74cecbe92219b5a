using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.UI
{
    /// <summary>
    /// A row of the GuildCommonSetting table: a named guild cost and the two values it gives
    /// (for a donation tier: guild gold and guild experience).
    /// </summary>
    [Serializable]
    public class GuildCommonSetting
    {
        public string ValueDescribe;

        public float CostValue;

        public float GetValue1;

        public float GetValue2;
    }

    /// <summary>
    /// A guild setting row held as obscured values.
    /// </summary>
    public class GuildCommonSettingObscured
    {
        public ObscuredFloat CostValue;

        public ObscuredFloat GetValue1;

        public ObscuredFloat GetValue2;

        public GuildCommonSettingObscured(GuildCommonSetting data)
        {
            this.CostValue = data.CostValue;
            this.GetValue1 = data.GetValue1;
            this.GetValue2 = data.GetValue2;
        }
    }
}
