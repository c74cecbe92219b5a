// Stand-in for the xLua plug-in: the generated DelegateBridge methods that the first commit's two parts lack and the hotfix code calls.
namespace XLua
{
    public partial class DelegateBridge
    {
        // GuildTaskManager.GetRandomTask(): the manager in, one task out.
        public IxdeZo.Data.GuildTaskInfo __Gen_Delegate_Imp127(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                IxdeZo.Data.GuildTaskInfo __gen_ret = (IxdeZo.Data.GuildTaskInfo)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.GuildTaskInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        // GuildTaskManager.GetRandomTask(int level): the manager and the level in, one task out.
        public IxdeZo.Data.GuildTaskInfo __Gen_Delegate_Imp128(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                IxdeZo.Data.GuildTaskInfo __gen_ret = (IxdeZo.Data.GuildTaskInfo)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.GuildTaskInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
