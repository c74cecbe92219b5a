/*
 * Three chat room status levels, 0 to 2, that Lua scripts can read through XLua.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum ChatRoomStatus
    {
        low=0,
        medium=1,
        high=2
    }
}
