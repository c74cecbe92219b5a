// Stand-in for the xLua plug-in: how C# functions are handed to the Lua VM.
using System;
using System.Collections.Generic;
using XLua.LuaDLL;

namespace XLua
{
    // Every C# function reaches Lua as one native dispatcher closure (upvalue 1 = the function's
    // number here) inside a small Lua guard. The dispatcher never lets a Lua error unwind through
    // managed frames: it returns `true, results...` or `false, message`, and the guard raises
    // the error on the Lua side.
    internal static class CSFunctionHub
    {
        // Stack index of the message of a luaL_error call made by the running C# function.
        [ThreadStatic] internal static int pendingErrorIndex;

        static readonly List<lua_CSFunction> functions = new List<lua_CSFunction>();
        static readonly Dictionary<lua_CSFunction, int> ids = new Dictionary<lua_CSFunction, int>();
        static readonly KeraLua.LuaFunction dispatcher = Dispatch;

        internal static int IdOf(lua_CSFunction function)
        {
            lock (functions)
            {
                int id;
                if (!ids.TryGetValue(function, out id))
                {
                    id = functions.Count;
                    functions.Add(function);
                    ids[function] = id;
                }
                return id;
            }
        }

        // Pushes the unguarded native closure of a function.
        internal static void PushRaw(KeraLua.Lua state, int id)
        {
            state.PushInteger(id);
            state.PushCClosure(dispatcher, 1);
        }

        static int Dispatch(IntPtr L)
        {
            KeraLua.Lua state = Lua.State(L);
            lua_CSFunction function;
            lock (functions)
            {
                function = functions[(int)state.ToInteger(KeraLua.Lua.UpValueIndex(1))];
            }
            int saved = pendingErrorIndex;
            pendingErrorIndex = 0;
            int count;
            try
            {
                count = function(L);
            }
            catch (Exception e)
            {
                state.PushString("c# exception:" + e);
                pendingErrorIndex = state.GetTop();
                count = 1;
            }
            int errorIndex = pendingErrorIndex;
            pendingErrorIndex = saved;
            if (errorIndex != 0)
            {
                state.PushCopy(errorIndex);
                state.PushBoolean(false);
                state.Insert(-2);
                return 2;
            }
            state.PushBoolean(true);
            state.Insert(-(count + 1));
            return count + 1;
        }
    }
}
