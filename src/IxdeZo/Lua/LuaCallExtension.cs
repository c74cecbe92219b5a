using XLua;

namespace IxdeZo.Lua
{
    /// <summary>
    /// The holder of the extension methods Lua may call; Lua only sees its type.
    /// </summary>
    [LuaCallCSharp]
    public static class LuaCallExtension
    {
    }
}
