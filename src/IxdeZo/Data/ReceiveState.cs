/*
 * Receive states numbered 0 to 2 that Lua scripts can read through XLua.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum ReceiveState
    {
        NotAvailable = 0,
        Available = 1,
        Received = 2
    }
}
