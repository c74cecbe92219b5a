// Stand-in for the xLua plug-in: a Lua function seen from C#.
using System;

namespace XLua
{
    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        // Calls the function; each result is read as returnTypes[i] (or in its natural C# form).
        public object[] Call(object[] args, Type[] returnTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                ObjectTranslator translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
                push(L);
                if (args != null)
                {
                    foreach (object arg in args)
                        translator.PushAny(L, arg);
                }
                if (LuaDLL.Lua.lua_pcall(L, args == null ? 0 : args.Length, -1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int count = LuaDLL.Lua.lua_gettop(L) - errFunc;
                object[] results = new object[count];
                for (int i = 0; i < count; i++)
                {
                    Type type = returnTypes != null && i < returnTypes.Length ? returnTypes[i] : typeof(object);
                    results[i] = translator.GetObject(L, errFunc + 1 + i, type);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return results;
            }
        }

        public object[] Call(params object[] args)
        {
            return Call(args, null);
        }

        public void Action()
        {
            Call(new object[0], null);
        }

        public void Action<T>(T a)
        {
            Call(new object[] { a }, null);
        }

        public TResult Func<T, TResult>(T a)
        {
            object[] results = Call(new object[] { a }, new Type[] { typeof(TResult) });
            return results.Length == 0 || results[0] == null ? default(TResult) : (TResult)results[0];
        }

        /// <summary>
        /// Any T is read here, while xLua's LuaFunction.Cast throws InvalidOperationException when
        /// T is not a delegate type.
        /// </summary>
        public T Cast<T>()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                push(L);
                T value;
                luaEnv.translator.Get(L, -1, out value);
                LuaDLL.Lua.lua_settop(L, -2);
                return value;
            }
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }
}
