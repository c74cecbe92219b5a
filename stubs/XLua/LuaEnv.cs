// Stand-in for the xLua plug-in: one Lua VM (KeraLua's Lua 5.4) with the C# bindings.
using System;
using System.Text;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public readonly object luaEnvLock = new object();
        public IntPtr rawL;
        public ObjectTranslator translator;
        public LuaTable Global;
        internal int errorFuncRef;
        KeraLua.Lua state;

        public LuaEnv()
        {
            state = new KeraLua.Lua(true);
            // Only Dispose closes the VM: a close from the finalizer would run the __gc of our
            // objects on a state that can no longer be looked up, and end the process.
            GC.SuppressFinalize(state);
            state.Encoding = Encoding.UTF8;
            rawL = state.Handle;
            translator = new ObjectTranslator(this, rawL);
            ObjectTranslatorPool.Instance.Add(rawL, translator);
            translator.Init();
            errorFuncRef = translator.errorFuncRef;
            state.PushGlobalTable();
            Global = new LuaTable(state.Ref(KeraLua.LuaRegistry.Index), this);
        }

        // Runs a chunk; its results come back in their natural C# form.
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                IntPtr L = rawL;
                int oldTop = LuaDLL.Lua.lua_gettop(L);
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                if (state.LoadString(chunk, chunkName) != KeraLua.LuaStatus.OK)
                    ThrowExceptionFromError(oldTop);
                if (env != null)
                {
                    env.push(L);
                    state.SetUpValue(-2, 1);
                }
                if (LuaDLL.Lua.lua_pcall(L, 0, -1, errFunc) != 0)
                    ThrowExceptionFromError(oldTop);
                int count = LuaDLL.Lua.lua_gettop(L) - errFunc;
                object[] results = new object[count];
                for (int i = 0; i < count; i++)
                    results[i] = translator.GetObject(L, errFunc + 1 + i, typeof(object));
                LuaDLL.Lua.lua_settop(L, oldTop);
                return results;
            }
        }

        // The error value is on top; the stack goes back to oldTop before the exception leaves.
        public void ThrowExceptionFromError(int oldTop)
        {
            object error = translator.GetObject(rawL, -1, typeof(object));
            LuaDLL.Lua.lua_settop(rawL, oldTop);
            Exception exception = error as Exception;
            if (exception != null)
                throw exception;
            throw new LuaException(error == null ? "unknown lua error" : error.ToString());
        }

        public void Tick()
        {
            lock (luaEnvLock)
            {
                if (rawL != IntPtr.Zero)
                    state.GarbageCollector(KeraLua.LuaGC.Step, 0);
            }
        }

        public void Dispose()
        {
            lock (luaEnvLock)
            {
                if (rawL == IntPtr.Zero)
                    return;
                IntPtr L = rawL;
                state.Close();
                ObjectTranslatorPool.Instance.Remove(L);
                LuaDLL.Lua.ForgetState();
                translator.ReleaseAll();
                rawL = IntPtr.Zero;
            }
        }
    }
}
