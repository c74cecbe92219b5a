/*
 * Six attributes numbered contiguously from 0 to 5; JewelEffectType reuses the same names one
 * value higher.
 */
namespace IxdeZo.Data
{
    public enum FLAttri
    {
        Strength = 0,
        Agility = 1,
        Intelligence = 2,
        Spirit = 3,
        Stamina = 4,
        Luck = 5
    }

}
