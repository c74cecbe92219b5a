// Stand-in for the xLua plug-in: the Lua C API that the generated wrappers call, over KeraLua's Lua 5.4.
using System;
using System.Runtime.InteropServices;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public class Lua
    {
        [ThreadStatic] static IntPtr cachedL;
        [ThreadStatic] static KeraLua.Lua cachedState;

        // The KeraLua object of a lua_State (the main state or one of its coroutines).
        internal static KeraLua.Lua State(IntPtr L)
        {
            if (L != cachedL || cachedState == null)
            {
                cachedState = KeraLua.Lua.FromIntPtr(L);
                cachedL = L;
            }
            return cachedState;
        }

        internal static void ForgetState()
        {
            cachedL = IntPtr.Zero;
            cachedState = null;
        }

        public static int xlua_get_registry_index()
        {
            return (int)KeraLua.LuaRegistry.Index;
        }

        public static int lua_gettop(IntPtr L)
        {
            return State(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            State(L).SetTop(newTop);
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)State(L).Type(index);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            State(L).PushNumber(number);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            State(L).PushInteger(value);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
                State(L).PushNil();
            else
                State(L).PushString(str);
        }

        // Strings and numbers give their text; every other value gives null.
        public static string lua_tostring(IntPtr L, int index)
        {
            KeraLua.Lua state = State(L);
            KeraLua.LuaType type = state.Type(index);
            if (type != KeraLua.LuaType.String && type != KeraLua.LuaType.Number)
                return null;
            return state.ToString(index, false);
        }

        [DllImport("lua54", CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_tolstring")]
        static extern IntPtr native_tolstring(IntPtr L, int index, out UIntPtr len);

        // The pointer stays valid while the string is on the stack, as in the C API.
        public static IntPtr lua_tolstring(IntPtr L, int index, out IntPtr strLen)
        {
            UIntPtr len;
            IntPtr str = native_tolstring(L, index, out len);
            strLen = new IntPtr((long)len.ToUInt64());
            return str;
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            KeraLua.Lua state = State(L);
            if (state.IsInteger(index))
                return (int)state.ToInteger(index);
            return (int)state.ToNumber(index);
        }

        // Raising a Lua error from C# would unwind native frames through managed ones, so the
        // message is left on the stack and CSFunctionHub raises it once the C# function has
        // returned (see CSFunctionHub.Dispatch).
        public static int luaL_error(IntPtr L, string message)
        {
            KeraLua.Lua state = State(L);
            state.PushString(message);
            CSFunctionHub.pendingErrorIndex = state.GetTop();
            return 1;
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)State(L).PCall(nArgs, nResults, errfunc);
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            State(L).RawGetInteger(KeraLua.LuaRegistry.Index, reference);
        }

        // Pushes the error handler kept at `reference` and gives its stack index.
        public static int load_error_func(IntPtr L, int reference)
        {
            KeraLua.Lua state = State(L);
            state.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            return state.GetTop();
        }
    }
}

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    // Some wrappers name the API `LuaAPI` without the usual alias; inside namespace XLua this
    // name resolves here.
    public class LuaAPI : LuaDLL.Lua
    {
    }
}
