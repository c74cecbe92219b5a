/*
 * Pet attribute kinds numbered 1 to 15 without gaps; zero, the enum's default value, names none of
 * them.
 */
namespace IxdeZo.Data
{
    public enum PetAttriType
    {
        AddGold=1,
        AddExp=2,
        AddEquipRate=3,
        AddNormalAttack=4,
        SubNormalHurt=5,
        AddSkillAttack=6,
        SubSkillHurt=7,
        AddLife=8,
        AddCritResult=9,
        AddArmour=10,
        AddMagicRes=11,
        AddCritRate=12,
        AddTenacity=13,
        AddDodge=14,
        AddHit=15,
    }
}
