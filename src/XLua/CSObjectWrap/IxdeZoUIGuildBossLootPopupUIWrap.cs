/*
 * Exposes IxdeZo.UI.GuildBossLootPopupUI to Lua through xLua. __Register builds an instance table
 * with nine methods and getters and setters for four members, plus a class table whose constructor
 * is __CreateInstance. Each member callback follows one shape: it finds the ObjectTranslator for
 * the Lua state, takes the target object from stack slot 1 and reads any further arguments from
 * slot 2 onward. It then calls the C# member and returns how many values it pushed. Exceptions
 * thrown by the C# call are caught and raised again as Lua errors carrying the exception text. Lua
 * code can reach these members only after __Register has run against that state.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own; all behaviour lives in static callbacks that receive the Lua
    /// state pointer L.
    /// </summary>
    public class IxdeZoUIGuildBossLootPopupUIWrap 
    {
        public IxdeZoUIGuildBossLootPopupUIWrap()
        {
        }

        /// <summary>
        /// Called with a Lua state pointer. It fills the member tables that Lua searches when
        /// indexing a GuildBossLootPopupUI object, and the class table used to construct one.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
        	// Each Lua state has its own translator, found from L, so registration targets the
        	// same state that later callbacks will use.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 9, 4 and 4 are the metamethod, method, getter and setter totals used
            // to size the tables. They match the registrations below, so adding or removing a
            // member means changing them too.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.GuildBossLootPopupUI), L, translator, 0, 9, 4, 4, -1);
            
			// Methods go into METHOD_IDX, so Lua calls them with a colon, e.g. popup:RefreshUI(),
			// which puts the object itself in stack slot 1.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitialize", (XLua.LuaDLL.lua_CSFunction)_m_OnInitialize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWindowOpen", (XLua.LuaDLL.lua_CSFunction)_m_OnWindowOpen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadContent", (XLua.LuaDLL.lua_CSFunction)_m_LoadContent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", (XLua.LuaDLL.lua_CSFunction)_m_Register);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Obsolete", (XLua.LuaDLL.lua_CSFunction)_m_Obsolete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventHandler", (XLua.LuaDLL.lua_CSFunction)_m_EventHandler);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HandleNewLogicChange", (XLua.LuaDLL.lua_CSFunction)_m_HandleNewLogicChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUI", (XLua.LuaDLL.lua_CSFunction)_m_RefreshUI);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshKillRewardScroll", (XLua.LuaDLL.lua_CSFunction)_m_RefreshKillRewardScroll);
			
			// Getters and setters are keyed by the C# member names as they stand. Lua reads
			// popup.curTagMode or assigns popup.curTagMode = 2 as plain field access, with no call
			// syntax.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalDMGRewardColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_g_get_TotalDMGRewardColumnPrefeb);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "KillRewardColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_g_get_KillRewardColumnPrefeb);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuildRankColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_g_get_GuildRankColumnPrefeb);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "curTagMode", (XLua.LuaDLL.lua_CSFunction)_g_get_curTagMode);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TotalDMGRewardColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_s_set_TotalDMGRewardColumnPrefeb);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "KillRewardColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_s_set_KillRewardColumnPrefeb);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GuildRankColumnPrefeb", (XLua.LuaDLL.lua_CSFunction)_s_set_GuildRankColumnPrefeb);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "curTagMode", (XLua.LuaDLL.lua_CSFunction)_s_set_curTagMode);
            
			// No extra indexer or newindexer callbacks are supplied here, so instance lookups rely
			// on the tables filled above.
			Utils.EndObjectRegister(typeof(IxdeZo.UI.GuildBossLootPopupUI), L, translator, null, null, null, null, null);

            // The class count of 1 covers the single UnderlyingSystemType entry. __CreateInstance
            // becomes the function Lua runs when it calls the class table.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.GuildBossLootPopupUI), L, __CreateInstance, 1, 0, 0);
            
			
            // Lets Lua code get the System.Type of the wrapped class from the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.GuildBossLootPopupUI));
			
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.GuildBossLootPopupUI), L, translator);
        }

        /// <summary>
        /// Constructor callback. When Lua calls the class table, slot 1 holds that table itself, so
        /// a stack height of exactly 1 means no constructor arguments were passed. The new object
        /// is then pushed and 1 result is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.GuildBossLootPopupUI gen_ret = new IxdeZo.UI.GuildBossLootPopupUI();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Turns any exception into a Lua error that carries the full exception text, so
                // Lua code sees a normal error it can catch with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when arguments were given. For example, calling the class with one argument
            // leaves 2 values on the stack, which fails the height test above.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.GuildBossLootPopupUI constructor!");
            
        }
        
		
        /// <summary>
        /// Slot 1 must be the popup object itself, which Lua's colon syntax supplies. A method with
        /// no parameters reads nothing else and returns 0 because it pushes no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInitialize(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                gen_to_be_invoked.OnInitialize(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnWindowOpen(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // OnWindowOpen takes its Hashtable from slot 2 and its window info from slot
                    // 3; the translator converts each to its declared C# type before the call.
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    FensaVel.UI.MMUIWindowInfo _info = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    gen_to_be_invoked.OnWindowOpen( _data, _info );
                    
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                gen_to_be_invoked.LoadContent(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // The message list arrives as a Lua string in slot 2. It is read directly from
                    // the stack rather than converted through the translator.
                    System.String msglist = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.Register( msglist );
                    
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                gen_to_be_invoked.Obsolete(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                    System.String name = LuaAPI.lua_tostring(L, 2);
                    // EventHandler mixes both kinds of read: the name as a raw string from slot 2,
                    // and the Hashtable from slot 3 through the translator.
                    System.Collections.Hashtable androidBody = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    gen_to_be_invoked.EventHandler( name, androidBody );
                    
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HandleNewLogicChange(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // HandleNewLogicChange takes one string argument from slot 2 and, like the
                    // other void methods, returns nothing to Lua.
                    System.String rawMsg = LuaAPI.lua_tostring(L, 2);
                    gen_to_be_invoked.HandleNewLogicChange( rawMsg );
                    
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshUI(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                gen_to_be_invoked.RefreshUI(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshKillRewardScroll(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
            
            try {
                
                gen_to_be_invoked.RefreshKillRewardScroll(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Property getters receive the object in slot 1, push exactly one value and return 1.
        /// Unlike the method callbacks, the object fetch here sits inside the try, so a failure
        /// there is also reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalDMGRewardColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                // The GameObject is pushed through the translator, so Lua receives a reference to
                // the C# object rather than a copy of its data.
                translator.Push(L, gen_to_be_invoked.TotalDMGRewardColumnPrefeb);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_KillRewardColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.KillRewardColumnPrefeb);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_GuildRankColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GuildRankColumnPrefeb);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_curTagMode(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                // curTagMode is an int, so it is pushed straight onto the stack as a Lua integer
                // without going through the translator.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curTagMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setters read the new value from slot 2, assign it, and return 0 because nothing is
        /// pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalDMGRewardColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 toward GameObject. If the converted value is of
                // another type, the cast throws and the catch below reports it as a Lua error.
                gen_to_be_invoked.TotalDMGRewardColumnPrefeb = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_KillRewardColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.KillRewardColumnPrefeb = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_GuildRankColumnPrefeb(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GuildRankColumnPrefeb = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_curTagMode(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.GuildBossLootPopupUI gen_to_be_invoked = (IxdeZo.UI.GuildBossLootPopupUI)translator.FastGetCSObj(L, 1);
                // xlua_tointeger follows Lua's integer conversion, so a value that is neither a
                // number nor a numeric string gives 0 rather than an error.
                gen_to_be_invoked.curTagMode = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
