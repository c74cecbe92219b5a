/*
 * Equipment colour tiers that Lua scripts can read; Gold has no explicit value, so it follows
 * Purple as 5.
 */
using XLua;
namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum EquipColor
    {
        White = 1,
        Green = 2,
        Blue = 3,
        Purple = 4,
        Gold
    }
}
