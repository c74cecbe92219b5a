/*
 * Two guild technology bonus kinds: HP is 0 and Damage is 1.
 */
namespace IxdeZo.Data
{
    public enum GuildTechBonusType
    {
        HP = 0,
        Damage = 1,
    }
}
