/*
 * Reward categories numbered 1 to 16 without gaps; zero, the enum's default value, matches no
 * named category.
 */
namespace IxdeZo.Data
{
    public enum CommonRewardType
    {
        Gold = 1,
        Diamond = 2,
        Honour = 3,
        Equip = 4,
        Item = 5,
        GeniusFrag = 6,
        Genius = 7,
        Melten = 8,
        Fashion = 9,
        PetFrag = 10,
        Pet = 11,
        FashionReward = 12,
        GuildGold = 13,
        Jewel = 14,
        VipValue=15,
        CourageEssence = 16
    }
}
