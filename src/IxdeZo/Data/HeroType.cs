/*
 * Hero classes that Lua scripts can read, numbered 1 to 4; MatchedHeroType uses a different order,
 * with Warrior as 1 and Knight as 2.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum HeroType
    {
        Knight = 1,
        Warrior = 2,
        Archer = 3,
        Mage = 4
    }
   
}
