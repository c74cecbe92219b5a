/*
 * Privilege tiers 1 to 3 that Lua scripts can read; MonthCard (2) and UltraCard (3) have the same
 * numbers as in PurchaseType.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum PrivilegeType
    {
        Normal=1,//普通玩家特权
        MonthCard =2,//月卡玩家特权
        UltraCard=3//年卡玩家特权
    }
}
