/*
 * Holds one guild boss total-damage reward row copied from its plain data: the ID and the three
 * prizes' IDs and amounts sit in ObscuredInt fields, while the damage threshold stays a long and
 * the prize types stay strings.
 */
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

        public string PrizeType1;

        public ObscuredInt PrizeID1;

        public ObscuredInt PrizeValue1;

        public string PrizeType2;

        public ObscuredInt PrizeID2;

        public ObscuredInt PrizeValue2;

        public string PrizeType3;

        public ObscuredInt PrizeID3;

        public ObscuredInt PrizeValue3;

        /// <summary>
        /// Copies field by field, so later changes to data do not reach this row; a null data
        /// throws at the first read.
        /// </summary>
        public GuildBossTotalDamageRewardDataObscured(GuildBossTotalDamageRewardData data)
        {
            this.ID = data.ID;
            this.DamageValue = data.DamageValue;
            this.PrizeType1 = data.PrizeType1;
            this.PrizeID1 = data.PrizeID1;
            this.PrizeValue1 = data.PrizeValue1;
            this.PrizeType2 = data.PrizeType2;
            this.PrizeID2 = data.PrizeID2;
            this.PrizeValue2 = data.PrizeValue2;
            this.PrizeType3 = data.PrizeType3;
            this.PrizeID3 = data.PrizeID3;
            this.PrizeValue3 = data.PrizeValue3;
        }
    }
}
