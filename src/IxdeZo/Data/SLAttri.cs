/*
 * Twelve stats numbered contiguously from 0 to 11, with HP as 0 and AttackSpeed as 11.
 */
namespace IxdeZo.Data
{
    public enum SLAttri
    {
        HP = 0,
        PhyAttack = 1,
        MagAttack = 2,
        Critical = 3,
        Armour = 4,
        MagicRes = 5,
        Dodge = 6,
        Hit = 7,
        Tenacity = 8,
        Arp = 9,
        Mgp = 10,
        AttackSpeed = 11
    }
}
