/*
 * Chat line kinds that Lua scripts can read through XLua's LuaCallCSharp attribute.
 */
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum ChatLineTypeEnum
    {
        normal=0,//正常聊天
        redpack=1,//红包
        whisper=2,//私聊
    }
}
