/*
 * Binds IxdeZo.Data.FightPowerAccountManager to Lua through xLua. __Register installs five
 * instance methods, plus a getter and a setter for each of the five power properties, and then a
 * class table whose call builds a new manager. Method callbacks take the manager from stack slot
 * 1, convert any later slots to the parameter types and return 0, since none of them pushes a
 * result. Getters push one value; setters read the new value from slot 2 and convert it to
 * ObscuredInt before assigning it. Exceptions raised inside each callback's try become Lua errors
 * carrying the exception text.
 */
namespace XLua.CSObjectWrap {
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    
    /// <summary>
    /// Exposes IxdeZo.Data.FightPowerAccountManager to Lua: event hookup, refresh triggers, and
    /// five power components readable and writable as properties.
    /// </summary>
    public class IxdeZoDataFightPowerAccountManagerWrap {
        
        /// <summary>
        /// Holds no state; the static callbacks do all the work.
        /// </summary>
        public IxdeZoDataFightPowerAccountManagerWrap() {
        }
        
        /// <summary>
        /// Registers the manager's Lua interface for state L, using the translator tied to that
        /// state.
        /// </summary>
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 5, 5 and 5 cover metamethods, methods, getters and setters. They line
            // up with the fifteen RegisterFunc calls below and must change together with them.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.FightPowerAccountManager), L, translator, 0, 5, 5, 5, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", _m_Register);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "TriggerRefreshPower", _m_TriggerRefreshPower);
            // Getters and setters share the same names, so Lua reads and assigns
            // mgr.PowerFromAttri as if it were a field.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PowerFromAttri", _g_get_PowerFromAttri);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PowerFromSkill", _g_get_PowerFromSkill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PowerFromGenius", _g_get_PowerFromGenius);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PowerFromPet", _g_get_PowerFromPet);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PowerFromJewel", _g_get_PowerFromJewel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PowerFromAttri", _s_set_PowerFromAttri);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PowerFromSkill", _s_set_PowerFromSkill);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PowerFromGenius", _s_set_PowerFromGenius);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PowerFromPet", _s_set_PowerFromPet);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PowerFromJewel", _s_set_PowerFromJewel);
            Utils.EndObjectRegister(typeof(IxdeZo.Data.FightPowerAccountManager), L, translator, null, null, null, null, null);
            // One class field and no static accessors; calling the class table runs
            // __CreateInstance.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.FightPowerAccountManager), L, __CreateInstance, 1, 0, 0);
            // Lets Lua code reach the System.Type of the manager through the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.FightPowerAccountManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.FightPowerAccountManager), L, translator);
        }
        
        /// <summary>
        /// The attribute marks the method as a native Lua callback for ahead-of-time compiled
        /// builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The class table is passed as argument 1, so a count of 1 matches
                // FightPowerAccountManager() called with no arguments.
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                if ((gen_param_count == 1)) {
                    IxdeZo.Data.FightPowerAccountManager gen_ret = new IxdeZo.Data.FightPowerAccountManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                // The exception's ToString, with its type, message and stack trace, becomes the
                // Lua error text.
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Any other argument count ends here with a Lua error.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.FightPowerAccountManager constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitEventListener(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The manager comes from slot 1, which a colon call such as mgr:InitEventListener()
            // fills in. The cast expects a FightPowerAccountManager there.
            IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    
                    gen_to_be_invoked.InitEventListener();
                    
                    
                    
                    // No result is pushed, so Lua receives nothing from this call.
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    // The name is taken from slot 2 as a Lua string and handed over unchanged.
                    string _name = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( _name );
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Obsolete(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    
                    // Takes no arguments beyond self; anything Lua passes after slot 1 is ignored.
                    gen_to_be_invoked.Obsolete();
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EventHandler(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    // Slot 2 holds the event type string and slot 3 the table. For
                    // mgr:EventHandler("x", t), t has to be a Hashtable, or something the
                    // translator converts to one, for the cast to succeed.
                    string _eventType = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Hashtable _table = ((System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable)));
                    
                    gen_to_be_invoked.EventHandler( _eventType, _table );
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TriggerRefreshPower(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
            try {
                {
                    IxdeZo.Data.PowerChangeTriggerEnum _eTriggerType;
                    // translator.Get converts the Lua value in slot 2 to PowerChangeTriggerEnum,
                    // so Lua can pass the trigger as the enum value the translator accepts for
                    // that type.
                    translator.Get(L, 2, out _eTriggerType);
                    
                    gen_to_be_invoked.TriggerRefreshPower( _eTriggerType );
                    
                    
                    
                    return 0;
                }
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PowerFromAttri(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // Pushes the property's current value; this getter returns exactly one result to
                // Lua.
                translator.Push(L, gen_to_be_invoked.PowerFromAttri);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PowerFromSkill(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // Same pattern as the other power getters: manager from slot 1, one value pushed.
                translator.Push(L, gen_to_be_invoked.PowerFromSkill);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PowerFromGenius(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // One value is pushed, so Lua sees a single result.
                translator.Push(L, gen_to_be_invoked.PowerFromGenius);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PowerFromPet(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // Read inside the try, so a bad object in slot 1 yields a Lua error instead of an
                // unhandled C# exception.
                translator.Push(L, gen_to_be_invoked.PowerFromPet);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PowerFromJewel(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // Last of the five getters; like the rest, it returns 1.
                translator.Push(L, gen_to_be_invoked.PowerFromJewel);
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PowerFromAttri(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                // The new value is converted from slot 2 into ObscuredInt, the type the property
                // is assigned from in this setter.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                translator.Get(L, 2, out gen_value);
				// The assignment goes through the manager's property, so any logic in its setter
				// runs for Lua writes too.
				gen_to_be_invoked.PowerFromAttri = gen_value;
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            // Nothing is pushed back after the assignment.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PowerFromSkill(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                // Slot 2 carries the value from an assignment such as mgr.PowerFromSkill = v.
                translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PowerFromSkill = gen_value;
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PowerFromGenius(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                translator.Get(L, 2, out gen_value);
				// A conversion failure in translator.Get, or an exception from the property
				// setter, leaves through the catch as a Lua error.
				gen_to_be_invoked.PowerFromGenius = gen_value;
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PowerFromPet(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                translator.Get(L, 2, out gen_value);
				// Same conversion and assignment as the other power setters, aimed at
				// PowerFromPet.
				gen_to_be_invoked.PowerFromPet = gen_value;
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PowerFromJewel(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.FightPowerAccountManager gen_to_be_invoked = ((IxdeZo.Data.FightPowerAccountManager)translator.FastGetCSObj(L, 1));
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                translator.Get(L, 2, out gen_value);
				// Last of the five setters; like the others, it returns 0 after assigning.
				gen_to_be_invoked.PowerFromJewel = gen_value;
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 0;
        }
    }
}
