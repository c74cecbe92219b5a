/*
 * Attribute quality letters S through C, mapped to 0 through 3.
 */
namespace IxdeZo.Data
{
    public enum AttriQualityType
    {
        S = 0,
        A = 1,
        B = 2,
        C = 3
    }
}
