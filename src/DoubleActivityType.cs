/// <summary>
/// Enumerates six activity kinds, three doubles and three discounts, valued zero to five.
/// </summary>
public enum DoubleActivityType
{
DoubleSecret = 0,
DoublePvp = 1,
DoubleDungeon = 2,
GeniusDiscount = 3,
PetDiscount = 4,
MakeDiscount = 5
}
