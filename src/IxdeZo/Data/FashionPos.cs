/*
 * Fashion slot positions that Lua scripts can read, numbered 1 to 6 with no member for zero.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum FashionPos
    {
        Helmet = 1,
        Mask = 2,
        Bracer = 3,
        Weapon=4,
        Belt = 5,
        Wing = 6
    }

    
}
