/*
 * Binds IxdeZo.Data.FashionManager to Lua through xLua. __Register puts nine method callbacks,
 * plus a getter and a setter for FashionInfoList, into the instance metatable for one Lua state.
 * It then builds the class table, and calling that table creates a new manager. Every callback
 * follows the same path: find the ObjectTranslator for the state, take the manager from stack slot
 * 1, convert the later slots into C# arguments, call the member, push any result and return how
 * many values were pushed. A C# exception raised inside the try becomes a Lua error carrying the
 * exception's full text.
 */
namespace XLua.CSObjectWrap {
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    
    /// <summary>
    /// Exposes IxdeZo.Data.FashionManager to Lua: each member is a static callback that reads
    /// arguments off the Lua stack, calls the C# member and pushes any result back.
    /// </summary>
    public class IxdeZoDataFashionManagerWrap {
        
        /// <summary>
        /// Holds no state; all binding work is done by the static callbacks.
        /// </summary>
        public IxdeZoDataFashionManagerWrap() {
        }
        
        /// <summary>
        /// Builds the Lua-side tables for FashionManager in state L. The translator found here is
        /// the one the callbacks later look up again for the same state.
        /// </summary>
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 9, 1 and 1 give metamethods, methods, getters and setters. They match
            // the RegisterFunc calls that follow, so adding or removing a binding means changing
            // both together.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.FashionManager), L, translator, 0, 9, 1, 1, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRandomFashionInfo", _m_GetRandomFashionInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFashionCopy", _m_GetFashionCopy);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFashionById", _m_GetFashionById);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFashionByRewardId", _m_GetFashionByRewardId);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHeroFashionByLevel", _m_GetHeroFashionByLevel);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFashionCptData", _m_GetFashionCptData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshMyselfRoleFashion", _m_RefreshMyselfRoleFashion);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshRoleFashion", _m_RefreshRoleFashion);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FashionInfoList", _g_get_FashionInfoList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FashionInfoList", _s_set_FashionInfoList);
            Utils.EndObjectRegister(typeof(IxdeZo.Data.FashionManager), L, translator, null, null, null, null, null);
            // The class gets one field, registered on the next line, and no static getters or
            // setters. Calling the class table from Lua runs __CreateInstance.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.FashionManager), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.FashionManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.FashionManager), L, translator);
        }
        
        /// <summary>
        /// The attribute marks the callback as one that native Lua code calls, which ahead-of-time
        /// compiled builds need in order to hand the method to native code.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // When Lua calls the class table, the table itself arrives as argument 1.
                // FashionManager() therefore gives a count of 1 and a new manager, while
                // FashionManager(5) gives 2 and falls through to the error below.
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                if ((gen_param_count == 1)) {
                    IxdeZo.Data.FashionManager gen_ret = new IxdeZo.Data.FashionManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text includes
                // the exception type, message and stack trace.
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Reached for any argument count other than 1.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.FashionManager constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitLocalData(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds the object the method was called on with colon syntax, as in
            // mgr:InitLocalData(). The cast expects that object to be a FashionManager.
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    
                    gen_to_be_invoked.InitLocalData();
                    
                    
                    
                    // Void members push nothing, so zero results are reported back to Lua.
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRandomFashionInfo(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    IxdeZo.Data.FashionPos _fpos;
                    // FashionPos is read through translator.Get, which converts the Lua value in
                    // slot 2 to that type instead of reading a raw integer.
                    translator.Get(L, 2, out _fpos);
                    
                        IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetRandomFashionInfo( _fpos );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    // The single FashionInfo pushed above is the one result Lua receives.
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionCopy(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    // The id is read from slot 2 as an integer with no type check beforehand.
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    
                        IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetFashionCopy( _id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionById(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    int _fashionId = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The returned FashionInfo, whatever it is, is pushed back as the call's
                        // only result.
                        IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetFashionById( _fashionId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionByRewardId(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    int _rewardId = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The reward id read from slot 2 is passed through unchanged.
                        IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetFashionByRewardId( _rewardId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetHeroFashionByLevel(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    // Arguments are taken strictly by position: hero type in slot 2, level in slot
                    // 3 and position in slot 4. So mgr:GetHeroFashionByLevel(t, 10, p) puts 10 in
                    // slot 3 and passes it as the level.
                    IxdeZo.Data.HeroType _heroType;
                    translator.Get(L, 2, out _heroType);
                    int _heroLevel = LuaAPI.xlua_tointeger(L, 3);
                    IxdeZo.Data.FashionPos _position;
                    translator.Get(L, 4, out _position);
                    
                        IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetHeroFashionByLevel( _heroType, _heroLevel, _position );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionCptData(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                // GetFashionCptData has three C# overloads. The branches below pick one by
                // argument count, counting self, and by which type the slot-2 object is assignable
                // to.
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                // This branch is tried before the GuildBossInfo one, so any two-argument call
                // whose object is assignable to HeroInfo takes the HeroInfo overload.
                if ((gen_param_count == 2) && (translator.Assignable<IxdeZo.Data.HeroInfo>(L, 2))) {
                    IxdeZo.Data.HeroInfo _heroInfo = ((IxdeZo.Data.HeroInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.HeroInfo)));
                    
                        IxdeZo.Data.FashionCptData gen_ret = gen_to_be_invoked.GetFashionCptData( _heroInfo );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Reached only when slot 2 is not assignable to HeroInfo.
                if ((gen_param_count == 2) && (translator.Assignable<IxdeZo.Data.GuildBossInfo>(L, 2))) {
                    IxdeZo.Data.GuildBossInfo _guildBossInfo = ((IxdeZo.Data.GuildBossInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.GuildBossInfo)));
                    
                        IxdeZo.Data.FashionCptData gen_ret = gen_to_be_invoked.GetFashionCptData( _guildBossInfo );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // mgr:GetFashionCptData(hero, fashion) gives a count of 3 and lands here. Both
                // slots must pass their Assignable checks or no overload is chosen.
                if ((gen_param_count == 3) && (translator.Assignable<IxdeZo.Data.HeroInfo>(L, 2)) && (translator.Assignable<IxdeZo.Data.FashionInfo>(L, 3))) {
                    IxdeZo.Data.HeroInfo _heroInfo = ((IxdeZo.Data.HeroInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.HeroInfo)));
                    IxdeZo.Data.FashionInfo _fashionInfo = ((IxdeZo.Data.FashionInfo)translator.GetObject(L, 3, typeof(IxdeZo.Data.FashionInfo)));
                    
                        IxdeZo.Data.FashionCptData gen_ret = gen_to_be_invoked.GetFashionCptData( _heroInfo, _fashionInfo );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Reached when no branch matched. Examples are two arguments whose second is neither a
            // HeroInfo nor a GuildBossInfo, or a call with four arguments.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.FashionManager.GetFashionCptData!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RefreshMyselfRoleFashion(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    
                    gen_to_be_invoked.RefreshMyselfRoleFashion();
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RefreshRoleFashion(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    // Unlike GetFashionCptData, this callback reads the component from slot 2
                    // without an Assignable check first.
                    IxdeZo.Fashion.FashionCpt _cpt = ((IxdeZo.Fashion.FashionCpt)translator.GetObject(L, 2, typeof(IxdeZo.Fashion.FashionCpt)));
                    
                    gen_to_be_invoked.RefreshRoleFashion( _cpt );
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FashionInfoList(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // In getters and setters the manager is read inside the try, so a failed cast here
                // is also reported as a Lua error.
                IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
                translator.Push(L, gen_to_be_invoked.FashionInfoList);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // The pushed list is the getter's one result.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FashionInfoList(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FashionManager gen_to_be_invoked = ((IxdeZo.Data.FashionManager)translator.FastGetCSObj(L, 1));
                // The slot-2 value is converted to List<FashionInfo> and assigned. This replaces
                // the manager's list reference as a whole rather than editing the current list.
                gen_to_be_invoked.FashionInfoList = (System.Collections.Generic.List<IxdeZo.Data.FashionInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.FashionInfo>));
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Setters push nothing back to Lua.
            return 0;
        }
    }
}
