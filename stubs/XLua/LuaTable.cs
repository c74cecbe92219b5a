// Stand-in for the xLua plug-in: a Lua table seen from C#.
using System;

namespace XLua
{
    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        // Runs helper `name` on this table and the given arguments; reads one result as T.
        T Call<T>(string name, object[] args, bool hasResult)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaDLL.Lua.lua_gettop(L);
                try
                {
                    push(L);
                    foreach (object arg in args)
                        translator.PushAny(L, arg);
                    translator.CallHelper(L, name, args.Length + 1, hasResult ? 1 : 0);
                    // A nil read as a value type gives default(T) here, where xLua's LuaTable.Get
                    // throws InvalidCastException.
                    T value = default(T);
                    if (hasResult)
                        translator.Get(L, -1, out value);
                    return value;
                }
                finally
                {
                    LuaDLL.Lua.lua_settop(L, oldTop);
                }
            }
        }

        public T Get<T>(string key)
        {
            return Call<T>("get", new object[] { key }, true);
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            return Call<TValue>("get", new object[] { key }, true);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            Call<object>("set", new object[] { key, value }, false);
        }

        // "a.b.c": each step indexes the value before it.
        public T GetInPath<T>(string path)
        {
            return Call<T>("getpath", new object[] { path }, true);
        }

        public void SetInPath<T>(string path, T value)
        {
            Call<object>("setpath", new object[] { path, value }, false);
        }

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
            return "table :" + luaReference;
        }
    }
}
