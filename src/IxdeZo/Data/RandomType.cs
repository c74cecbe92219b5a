/*
 * Random kinds; the gold values put Tence (1) before Once (2), while the silver values reverse
 * that order (Once 3, Tence 4).
 */
namespace IxdeZo.Data
{
    public enum RandomType
    {
        Store = 0,
        GoldTence = 1,
        GoldOnce = 2,
        SilverOnce = 3,
        SilverTence = 4
    }
}
