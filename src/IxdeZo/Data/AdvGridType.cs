/*
 * The values are explicit and are not listed in numeric order, so moving a line does not change a
 * stored number.
 */
namespace IxdeZo.Data
{
    /// <summary>
    /// 冒险格子类型.
    /// </summary>
    public enum AdvGridType
    {
        Empty = 0,
        Diamond = 4,
        Double_Diamond = 5,
        Chest = 6,
        Question = 2,
        Fight = 1,
        Businessman = 3,
        /// <summary>
        /// Each totem value is its material value plus six, so TotemMat_Hit 12 pairs with Totem_Hit
        /// 18.
        /// </summary>
        Totem_HP = 16,
        Totem_Attack = 17,
        Totem_Hit = 18,
        Totem_Dodge = 19,
        Totem_Critical = 20,
        Totem_Tenacity = 21,
        TotemMat_HP = 10,
        TotemMat_Attack = 11,
        TotemMat_Hit = 12,
        TotemMat_Dodge = 13,
        TotemMat_Critical = 14,
        TotemMat_Tenacity = 15,
        TotemMat_Common = 9,
        Start=22,
        End=23
    }
}
