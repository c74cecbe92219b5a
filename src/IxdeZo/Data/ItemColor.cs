/*
 * Item colour tiers starting at 1; each later member counts up automatically, so Green is 2 and
 * Gold is 5.
 */
namespace IxdeZo.Data
{
    public enum ItemColor
    {
        White = 1,
        Green,
        Blue,
        Purple,
        Gold
    }
}
