/*
 * Exposes IxdeZo.Data.WeeklyActivityManager to Lua through XLua. __Register builds the instance
 * tables of methods, getters and setters, plus a class table whose constructor is
 * __CreateInstance. Each callback gets the Lua state L, finds the ObjectTranslator tied to it,
 * reads the manager from stack slot 1, calls the C# member and returns how many values it pushed.
 * Arguments after slot 1 are converted with translator.GetObject or the integer helpers. Any
 * exception from the C# side becomes a Lua error whose message starts with "c# exception:". The
 * wrapper keeps no state of its own; all data lives in the wrapped manager.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and the registration routine; nothing here is instantiated or
    /// remembered between calls.
    /// </summary>
    public class IxdeZoDataWeeklyActivityManagerWrap 
    {
        /// <summary>
        /// Registers the type with the Lua state L. The counts given to BeginObjectRegister (0, 8,
        /// 5, 4) are the expected sizes of the tables that follow: 8 methods, 5 getters and 4
        /// setters, matching the RegisterFunc calls below. Keep them in step when a member is added
        /// or removed.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.WeeklyActivityManager), L, translator, 0, 8, 5, 4);

		// Index -3 is the method table left on the stack by BeginObjectRegister. Each name maps a
		// Lua call such as manager:InitLocalData() to its _m_ callback.
		Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
		Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
		Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
		Utils.RegisterFunc(L, -3, "GoResetWeeklyTask", _m_GoResetWeeklyTask);
		Utils.RegisterFunc(L, -3, "ReceiveTask", _m_ReceiveTask);
		Utils.RegisterFunc(L, -3, "Save", _m_Save);
		Utils.RegisterFunc(L, -3, "Load", _m_Load);
		Utils.RegisterFunc(L, -3, "LoadFromServer", _m_LoadFromServer);

			// Index -2 is the getter table, so reading manager.Name from Lua runs the matching
			// _g_get_ callback. HasNewWeeklyTask is registered only here, so Lua can read it but
			// has no setter for it.
			Utils.RegisterFunc(L, -2, "HasNewWeeklyTask", _g_get_HasNewWeeklyTask);
            Utils.RegisterFunc(L, -2, "WeeklyActivityVersion", _g_get_WeeklyActivityVersion);
            Utils.RegisterFunc(L, -2, "AllWeeklyTaskInfo", _g_get_AllWeeklyTaskInfo);
            Utils.RegisterFunc(L, -2, "CurrentWeeklyTaskList", _g_get_CurrentWeeklyTaskList);
            Utils.RegisterFunc(L, -2, "WeeklyActivityKeys", _g_get_WeeklyActivityKeys);
            
			// Index -1 is the setter table, so assigning manager.Name = v runs the matching
			// _s_set_ callback with v in slot 2.
			Utils.RegisterFunc(L, -1, "WeeklyActivityVersion", _s_set_WeeklyActivityVersion);
            Utils.RegisterFunc(L, -1, "AllWeeklyTaskInfo", _s_set_AllWeeklyTaskInfo);
            Utils.RegisterFunc(L, -1, "CurrentWeeklyTaskList", _s_set_CurrentWeeklyTaskList);
            Utils.RegisterFunc(L, -1, "WeeklyActivityKeys", _s_set_WeeklyActivityKeys);
            
			// Finishes the instance tables; the five nulls mean no custom indexer or base-type
			// handlers are supplied.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.WeeklyActivityManager), L, translator, null, null,
			    null, null, null);

		    // Starts the class table with __CreateInstance as its constructor, room for one class
		    // field (UnderlyingSystemType, set next), and no static getters or setters.
		    Utils.BeginClassRegister(typeof(IxdeZo.Data.WeeklyActivityManager), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.WeeklyActivityManager));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.Data.WeeklyActivityManager), L, translator);
        }

        /// <summary>
        /// Constructor callback for the class table. Only the parameterless constructor is exposed:
        /// it succeeds only when the stack holds exactly one value, so a call with any extra
        /// argument falls through to the "invalid arguments" error. The new manager is pushed
        /// through the translator, and 1 is returned as the result count.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			try {
				if(LuaAPI.lua_gettop(L) == 1)
				{
					IxdeZo.Data.WeeklyActivityManager gen_ret = new IxdeZo.Data.WeeklyActivityManager();
					translator.Push(L, gen_ret);
				    return 1;
				}
			}
			catch(System.Exception gen_e) {
				// Exception.ToString is appended, so the Lua error carries both the C# message and
				// its stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument-count check fails.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.WeeklyActivityManager constructor!");
        }
        
		
        /// <summary>
        /// Lua calls this as manager:InitLocalData(); the colon syntax places the manager in slot
        /// 1. The C# method is void and takes no arguments, so nothing is pushed and 0 is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    // The self lookup runs before the try. An exception here, such as the cast failing
			    // because slot 1 holds another C# type, is therefore not wrapped in the "c#
			    // exception:" message.
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.InitLocalData(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same shape as _m_InitLocalData: it calls InitNewHeroData on the slot-1 manager and
        /// returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.InitNewHeroData(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls InitEventListener on the slot-1 manager; no arguments in and no results out.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.InitEventListener(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls GoResetWeeklyTask on the slot-1 manager and returns 0 results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GoResetWeeklyTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.GoResetWeeklyTask(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Expects the manager in slot 1 and the task in slot 2, as in manager:ReceiveTask(task).
        /// The translator converts slot 2 to BaseTaskInfo, and any exception from that conversion,
        /// the cast or ReceiveTask itself is reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReceiveTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    IxdeZo.Data.BaseTaskInfo task = (IxdeZo.Data.BaseTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.BaseTaskInfo));
                    
                    gen_to_be_invoked.ReceiveTask( task );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls Save with no arguments; what gets written is decided entirely by the C# method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Save(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.Save(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls Load with no arguments and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Load(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                    
                {
                    
                    gen_to_be_invoked.Load(  );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Slot 2 is converted to LitJson.JsonData by the translator and passed as is to
        /// LoadFromServer; 0 results are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadFromServer(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
            try {
            
                
                {
                    LitJson.JsonData json = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadFromServer( json );

                    

                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
            
        /// <summary>
        /// Unlike the method wrappers, getters fetch self inside the try. Each pushes exactly one
        /// value and returns 1. HasNewWeeklyTask reaches Lua as a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewWeeklyTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewWeeklyTask);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The version goes out as a Lua integer. The matching setter reads it back with
        /// xlua_tointeger, so an integer written from Lua, for example 3, reads back as 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_WeeklyActivityVersion(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WeeklyActivityVersion);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The list is pushed with translator.Push, the general path for C# objects, rather than a
        /// primitive push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllWeeklyTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllWeeklyTaskInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes CurrentWeeklyTaskList the same way as AllWeeklyTaskInfo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentWeeklyTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrentWeeklyTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the keys set through the translator; one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_WeeklyActivityKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.WeeklyActivityKeys);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters find self in slot 1 and read the new value from slot 2. They push nothing and
        /// return 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_WeeklyActivityVersion(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.WeeklyActivityVersion = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to List&lt;WeeklyActivityInfo&gt; and assigned as is to
        /// AllWeeklyTaskInfo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllWeeklyTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.AllWeeklyTaskInfo = (System.Collections.Generic.List<IxdeZo.Data.WeeklyActivityInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.WeeklyActivityInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same conversion as the AllWeeklyTaskInfo setter, assigned to CurrentWeeklyTaskList
        /// instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentWeeklyTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.CurrentWeeklyTaskList = (System.Collections.Generic.List<IxdeZo.Data.WeeklyActivityInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.WeeklyActivityInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The keys set is the HashSet from Org.BouncyCastle.Utilities.Collections, not
        /// System.Collections.Generic. Slot 2 must convert to that type, or the cast throws and a
        /// Lua error is raised.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_WeeklyActivityKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WeeklyActivityManager gen_to_be_invoked = (IxdeZo.Data.WeeklyActivityManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.WeeklyActivityKeys = (Org.BouncyCastle.Utilities.Collections.HashSet)translator.GetObject(L, 2, typeof(Org.BouncyCastle.Utilities.Collections.HashSet));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
