/*
 * Exposes IxdeZo.Data.TurnPlateManager to Lua scripts through xLua. __Register fills the instance
 * method, getter and setter tables and the class table, mapping each Lua name to one of the static
 * callbacks below, with __CreateInstance as the constructor. At run time each callback looks up
 * the ObjectTranslator for the Lua state, reads the target object from stack slot 1 and any
 * arguments from later slots, then calls the matching TurnPlateManager member and pushes any
 * result. A C# exception thrown inside a callback's try block is turned into a Lua error carrying
 * the exception text, so scripts see it as an ordinary Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using XLua;
using System;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.TurnPlateManager to Lua: eight instance methods, six readable
    /// properties, five writable ones and a parameterless constructor. Every entry point has the
    /// lua_CSFunction shape and returns how many values it left on the Lua stack.
    /// </summary>
    public class IxdeZoDataTurnPlateManagerWrap 
    {
        /// <summary>
        /// Must run before Lua code touches a TurnPlateManager. The Begin/End pairs bracket the
        /// table building, so every RegisterFunc call must sit between its own Begin and End call.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
		    // Each Lua state has its own translator. It owns the mapping between Lua userdata and
		    // C# objects that all later pushes and reads go through.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The numbers give the metamethod, method, getter and setter counts (0, 8, 6, 5). They
			// should stay equal to the RegisterFunc calls below whenever a member is added or
			// removed.
			Utils.BeginObjectRegister(typeof(IxdeZo.Data.TurnPlateManager), L, translator, 0, 8, 6, 5, -1);
			
			// Index -3 is the method table left on the stack by BeginObjectRegister. Lua code
			// reaches these entries with colon syntax, obj:Save(), so the object arrives as
			// argument 1.
			Utils.RegisterFunc(L, -3, "DataEventHandler", (XLua.LuaDLL.lua_CSFunction)_m_DataEventHandler);
			Utils.RegisterFunc(L, -3, "InitEventListener", (XLua.LuaDLL.lua_CSFunction)_m_InitEventListener);
			Utils.RegisterFunc(L, -3, "InitNewHeroData", (XLua.LuaDLL.lua_CSFunction)_m_InitNewHeroData);
			Utils.RegisterFunc(L, -3, "ResetPlate", (XLua.LuaDLL.lua_CSFunction)_m_ResetPlate);
			Utils.RegisterFunc(L, -3, "GetPlateReward", (XLua.LuaDLL.lua_CSFunction)_m_GetPlateReward);
			Utils.RegisterFunc(L, -3, "Save", (XLua.LuaDLL.lua_CSFunction)_m_Save);
			Utils.RegisterFunc(L, -3, "Load", (XLua.LuaDLL.lua_CSFunction)_m_Load);
			Utils.RegisterFunc(L, -3, "LoadFromServer", (XLua.LuaDLL.lua_CSFunction)_m_LoadFromServer);
			
			
			// Index -2 is the getter table, read when Lua evaluates obj.Name for a name that is
			// not a method.
			Utils.RegisterFunc(L, -2, "TurnPlateAvailableTimes", (XLua.LuaDLL.lua_CSFunction)_g_get_TurnPlateAvailableTimes);
            Utils.RegisterFunc(L, -2, "AvailableTimes", (XLua.LuaDLL.lua_CSFunction)_g_get_AvailableTimes);
            Utils.RegisterFunc(L, -2, "BossKillTimes", (XLua.LuaDLL.lua_CSFunction)_g_get_BossKillTimes);
            Utils.RegisterFunc(L, -2, "TurnPlateTimes", (XLua.LuaDLL.lua_CSFunction)_g_get_TurnPlateTimes);
            Utils.RegisterFunc(L, -2, "IsActivityOpen", (XLua.LuaDLL.lua_CSFunction)_g_get_IsActivityOpen);
            Utils.RegisterFunc(L, -2, "AllRewardInfo", (XLua.LuaDLL.lua_CSFunction)_g_get_AllRewardInfo);

            // Index -1 is the setter table, used for obj.Name = value. AvailableTimes has a getter
            // but no entry here, so Lua can read that property and cannot assign it.
            Utils.RegisterFunc(L, -1, "TurnPlateAvailableTimes", (XLua.LuaDLL.lua_CSFunction)_s_set_TurnPlateAvailableTimes);
            Utils.RegisterFunc(L, -1, "BossKillTimes", (XLua.LuaDLL.lua_CSFunction)_s_set_BossKillTimes);
            Utils.RegisterFunc(L, -1, "TurnPlateTimes", (XLua.LuaDLL.lua_CSFunction)_s_set_TurnPlateTimes);
            Utils.RegisterFunc(L, -1, "IsActivityOpen", (XLua.LuaDLL.lua_CSFunction)_s_set_IsActivityOpen);
            Utils.RegisterFunc(L, -1, "AllRewardInfo", (XLua.LuaDLL.lua_CSFunction)_s_set_AllRewardInfo);
            
			
			// Passes null for every optional hook, so member lookup uses only the three tables
			// filled above.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.TurnPlateManager), L, translator, null, null, 
			    null, null, null);

		    // __CreateInstance becomes the constructor. The 1 reserves room for the single
		    // class-level field registered next, and the zeros mean no static getters or setters.
		    Utils.BeginClassRegister(typeof(IxdeZo.Data.TurnPlateManager), L, __CreateInstance, 1, 0, 0);
			// Index -4 is the class table. UnderlyingSystemType lets scripts get the System.Type
			// from the class table itself.
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.TurnPlateManager));
			
			
            // Closes the class registration opened by BeginClassRegister.
            Utils.EndClassRegister(typeof(IxdeZo.Data.TurnPlateManager), L, translator);
        }
        
        /// <summary>
        /// The attribute lets native Lua call this static method as a C function pointer on AOT
        /// targets. Every callback in this class carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
			
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The class table the constructor was called through occupies slot 1. A count of
                // exactly 1 therefore means no constructor arguments, and any extra argument falls
                // through to the error below.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IxdeZo.Data.TurnPlateManager gen_ret = new IxdeZo.Data.TurnPlateManager();
                    // Pushes the new object as userdata and returns 1, the number of results left
                    // for Lua.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // Wraps the exception text in a Lua error instead of letting a managed exception
                // cross into native Lua code.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not 1.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.TurnPlateManager constructor!");
            
        }
        
        /// <summary>
        /// None of the single-signature wrappers check the argument count. Extra arguments are
        /// ignored, and each declared argument is read from its fixed slot.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DataEventHandler(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds self because the method is called with colon syntax. This read is
            // outside the try block, so the catch below does not cover it.
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    // The event type is read as a string from slot 2. Under the Lua C API a number
                    // there comes back in string form.
                    string _eventType = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                    // The table of event data is taken from slot 3 and cast to Hashtable through
                    // the translator.
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.DataEventHandler( _eventType, _data );
                    
                    
                    
                    // Returns 0 because the C# method is void and nothing was pushed.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitEventListener(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    
                    // Takes no arguments, so only self in slot 1 is read.
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitNewHeroData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    
                    // Same shape as InitEventListener: self only, no result.
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ResetPlate(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    
                    // Self only, no result.
                    gen_to_be_invoked.ResetPlate(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The one overloaded wrapper. It picks the C# overload from the argument count and types
        /// at run time.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetPlateReward(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            // The count includes self. For example, obj:GetPlateReward() gives 1 and
            // obj:GetPlateReward(list) gives 2.
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
            
                // With only self present, the parameterless overload is chosen.
                if(gen_param_count == 1) 
                {
                    
                        IxdeZo.Data.PlateRewardInfo gen_ret = gen_to_be_invoked.GetPlateReward(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two arguments select the list overload, but only if slot 2 can be converted to
                // List<PlateRewardInfo>. Otherwise control falls past both branches to the error
                // below.
                if(gen_param_count == 2&& (translator.Assignable<System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo>>(L, 2)))
                {
                    System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo> _hitRewards = (System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo>));
                    
                        IxdeZo.Data.PlateRewardInfo gen_ret = gen_to_be_invoked.GetPlateReward( _hitRewards );
                        // Either branch pushes the single returned PlateRewardInfo and reports 1
                        // result.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither overload matches, for example obj:GetPlateReward(5) or a call
            // with three arguments.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.TurnPlateManager.GetPlateReward!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Save(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    
                    // Self only, no result.
                    gen_to_be_invoked.Save(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Load(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    
                    // Self only, no result.
                    gen_to_be_invoked.Load(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoadFromServer(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    // The message in slot 2 is converted to LitJson.JsonData by the translator
                    // before it is handed to the C# method.
                    LitJson.JsonData _message = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadFromServer( _message );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getters are called with the object in slot 1. Each returns 1 because it pushes exactly
        /// one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TurnPlateAvailableTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua integer through xlua_pushinteger.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TurnPlateAvailableTimes);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AvailableTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Read-only from Lua, because no setter is registered for AvailableTimes.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AvailableTimes);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BossKillTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Also pushed as an integer, and writable through the setter further down.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BossKillTimes);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TurnPlateTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TurnPlateTimes);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsActivityOpen(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua boolean.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsActivityOpen);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AllRewardInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // The reward list is pushed through the translator as one C# object value, not a
                // Lua-native table.
                translator.Push(L, gen_to_be_invoked.AllRewardInfo);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            return 1;
        }
        
        
        /// <summary>
        /// Setters receive the object in slot 1 and the assigned value in slot 2. They return 0
        /// because assignment produces no Lua result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TurnPlateAvailableTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // The Lua value is read as an int through xlua_tointeger.
                gen_to_be_invoked.TurnPlateAvailableTimes = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BossKillTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Same integer conversion as the other count setters.
                gen_to_be_invoked.BossKillTimes = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TurnPlateTimes(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Same integer conversion from slot 2.
                gen_to_be_invoked.TurnPlateTimes = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsActivityOpen(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Follows Lua truthiness: nil and false become false, and any other value,
                // including 0, becomes true.
                gen_to_be_invoked.IsActivityOpen = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AllRewardInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TurnPlateManager gen_to_be_invoked = (IxdeZo.Data.TurnPlateManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted and cast to List<PlateRewardInfo> through the translator. A
                // value of another type fails here and surfaces as a Lua error through the catch
                // block.
                gen_to_be_invoked.AllRewardInfo = (System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PlateRewardInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // No value is pushed after the assignment.
            return 0;
        }
    }
}
