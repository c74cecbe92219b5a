// Stand-in for the xLua plug-in: a C# handle on a Lua value kept in the registry.
using System;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected int luaReference;
        protected LuaEnv luaEnv;
        bool disposed;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        internal LuaEnv Env
        {
            get { return luaEnv; }
        }

        internal void push(IntPtr L)
        {
            LuaDLL.Lua.lua_getref(L, luaReference);
        }

        /// <summary>
        /// Without a finalizer, unlike xLua's LuaBase, a handle that is never disposed keeps its
        /// registry reference.
        /// </summary>
        public virtual void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            lock (luaEnv.luaEnvLock)
            {
                if (luaEnv.rawL != IntPtr.Zero)
                    LuaDLL.Lua.State(luaEnv.rawL).Unref(KeraLua.LuaRegistry.Index, luaReference);
            }
        }
    }
}
