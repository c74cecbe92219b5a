/*
 * Exposes IxdeZo.Data.EDTaskManager to Lua through xLua. __Register fills the type's method,
 * getter and setter tables with static callbacks, then registers a constructor and an
 * UnderlyingSystemType field on the class table. Every callback follows the same path: find the
 * ObjectTranslator for the Lua state, read the target instance from stack index 1, read any
 * arguments from index 2 upward, forward the call to the instance, then push results and return
 * how many there are. A .NET exception thrown along the way becomes a Lua error whose message
 * starts with "c# exception:". The class keeps no state of its own; all data lives on the
 * EDTaskManager instance.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members. Each callback looks up its translator from the state pointer on
    /// every call and keeps nothing between calls.
    /// </summary>
    public class IxdeZoDataEDTaskManagerWrap 
    {
        /// <summary>
        /// Must run against a Lua state before scripts use EDTaskManager members there. The
        /// instance half is bracketed by BeginObjectRegister and EndObjectRegister, and it must be
        /// closed before BeginClassRegister opens the class half.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// The translator belongs to this particular Lua state. It converts values between the
			// Lua stack and .NET objects for every registration below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts after the translator are 0 metamethods, 12 methods, 14 getters and 10
			// setters. They match the RegisterFunc calls below one for one, so adding or removing
			// a registration means changing the matching count too.
			Utils.BeginObjectRegister(typeof(IxdeZo.Data.EDTaskManager), L, translator, 0, 12, 14, 10, -1);
			
			
			
			// Each Lua-visible name maps to one _m_ callback. A Lua call such as
			// manager:RefreshData() uses colon syntax, which places the instance at stack index 1,
			// where every callback reads it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DataEventHandler", _m_DataEventHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshData", _m_RefreshData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReceiveTask", _m_ReceiveTask);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReceiveTaskForServer", _m_ReceiveTaskForServer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitNewHeroData", _m_InitNewHeroData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SortTaskList", _m_SortTaskList);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshDailyTask", _m_RefreshDailyTask);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Save", _m_Save);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadServerSaveData", _m_LoadServerSaveData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Load", _m_Load);
            
			
			// DailyAvailableNum, AchievementAvailableNum, CurrentSortedDailyTaskList and
			// CurrentSortedAchievementTaskList are registered here but not among the setters. Only
			// the other ten names can be assigned from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DailyAvailableNum", _g_get_DailyAvailableNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AchievementAvailableNum", _g_get_AchievementAvailableNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalLiveness", _g_get_TotalLiveness);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentSortedDailyTaskList", _g_get_CurrentSortedDailyTaskList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentSortedAchievementTaskList", _g_get_CurrentSortedAchievementTaskList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NewFinishTask", _g_get_NewFinishTask);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DailyTaskKeys", _g_get_DailyTaskKeys);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AchievementKeys", _g_get_AchievementKeys);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllDailyTaskInfo", _g_get_AllDailyTaskInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllAchieveMentTaskInfo", _g_get_AllAchieveMentTaskInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllChestTaskInfo", _g_get_AllChestTaskInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentDailyTaskList", _g_get_CurrentDailyTaskList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentAchivementTaskInfo", _g_get_CurrentAchivementTaskInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentChestTaskList", _g_get_CurrentChestTaskList);
            
			// The setter names must match the getter names exactly for read and write access to
			// refer to the same property from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TotalLiveness", _s_set_TotalLiveness);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NewFinishTask", _s_set_NewFinishTask);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DailyTaskKeys", _s_set_DailyTaskKeys);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AchievementKeys", _s_set_AchievementKeys);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllDailyTaskInfo", _s_set_AllDailyTaskInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllAchieveMentTaskInfo", _s_set_AllAchieveMentTaskInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllChestTaskInfo", _s_set_AllChestTaskInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentDailyTaskList", _s_set_CurrentDailyTaskList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentAchivementTaskInfo", _s_set_CurrentAchivementTaskInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentChestTaskList", _s_set_CurrentChestTaskList);
            
			// Closes the instance registration and must follow every RegisterFunc on the method,
			// getter and setter tables above.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.EDTaskManager), L, translator, null, null,
			    null, null, null);

            // Sets __CreateInstance as the constructor. The counts are one class field and no
            // static getters or setters, which matches the single RegisterObject call below.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.EDTaskManager), L, __CreateInstance, 1, 0, 0);
			// Stores the System.Type of EDTaskManager itself under UnderlyingSystemType, so Lua
			// can obtain the type object from the class table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.EDTaskManager));
            // Ends the class half. Both halves of the registration are complete only after this
            // call.
            Utils.EndClassRegister(typeof(IxdeZo.Data.EDTaskManager), L, translator);
        }

		
		/// <summary>
		/// Marks the static method as a callback that native code can call. Ahead-of-time builds
		/// need this for functions handed to the Lua library.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			// The lookup is done per call because one process can host several Lua states, each
			// with its own translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				
				// Only a stack holding exactly one value is accepted. A call with no arguments
				// produces that, because the class table is passed first. With any other count,
				// for example 2 when one argument is passed, the branch is skipped and the
				// "invalid arguments" error below is raised.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					IxdeZo.Data.EDTaskManager gen_ret = new IxdeZo.Data.EDTaskManager();
					// Pushes the new instance, so returning 1 hands exactly that one value back to
					// the Lua caller.
					translator.Push(L, gen_ret);
				    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				// Raises a Lua error carrying the exception text, including its type and stack
				// trace. The Lua caller sees a failure instead of a result.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count check fails. No exception happened in that
            // case, so the message names the constructor instead.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.EDTaskManager constructor!");
            
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DataEventHandler(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Reads the target from index 1 and assumes the value there is an EDTaskManager. A
                // plain dot call from Lua leaves index 1 holding the first argument instead of the
                // instance.
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // Reads the key as a string. Under Lua's rules, a number at index 2 arrives as
                    // its string form, for example 5 becomes "5".
                    string key = LuaAPI.lua_tostring(L, 2);
                    // The data argument is read from index 3 because index 2 holds the key. The
                    // translator converts the Lua value to Hashtable before the cast.
                    System.Collections.Hashtable data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    // The key and data are forwarded in the same order Lua passed them.
                    gen_to_be_invoked.DataEventHandler( key, data );
                    
                    
                    
                    // Nothing is pushed, so the Lua call yields no results. Any return value of
                    // the target method would be discarded here.
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // Takes no arguments. Any extra values passed from Lua are never read and are
                    // ignored.
                    gen_to_be_invoked.RefreshData(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // Same error path as every other callback: the exception text ends up in the Lua
                // error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReceiveTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // The cast is to BaseTaskInfo, so an instance of any type derived from it also
                    // passes.
                    IxdeZo.Data.BaseTaskInfo _task = (IxdeZo.Data.BaseTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.BaseTaskInfo));
                    
                    // Returns nothing to Lua. The effect of receiving the task is visible only
                    // through the instance's properties afterwards.
                    gen_to_be_invoked.ReceiveTask( _task );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReceiveTaskForServer(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // Same argument shape as ReceiveTask: one BaseTaskInfo at index 2. Only the
                    // target method differs.
                    IxdeZo.Data.BaseTaskInfo _task = (IxdeZo.Data.BaseTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.BaseTaskInfo));
                    
                    // A Lua caller picks between this and ReceiveTask by name alone, since both
                    // wrappers read identical arguments.
                    gen_to_be_invoked.ReceiveTaskForServer( _task );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // Takes no arguments. Extra values pushed from Lua are ignored.
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SortTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // The list is read from index 2 and cast to List of BaseTaskInfo. A list
                    // declared with a derived element type, such as List of DailyTaskInfo, is a
                    // different type and fails this cast.
                    System.Collections.Generic.List<IxdeZo.Data.BaseTaskInfo> list = (System.Collections.Generic.List<IxdeZo.Data.BaseTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.BaseTaskInfo>));
                    
                    // Nothing is pushed back. A Lua caller sees any outcome only through side
                    // effects, such as changes to the list it passed in.
                    gen_to_be_invoked.SortTaskList( list );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // Takes no arguments and pushes no results, like the other parameterless
                    // methods here.
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // Any listeners the method sets up are attached on the C# side. This wrapper
                    // passes no Lua function into the call.
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshDailyTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // The single argument must convert to LitJson.JsonData. If a Lua value
                    // converts to something else, the cast throws, and the error path below turns
                    // that into a Lua error.
                    LitJson.JsonData serverData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    // Forwards the JSON object unchanged. Any reading of its fields happens inside
                    // the target method.
                    gen_to_be_invoked.RefreshDailyTask( serverData );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Save(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // Takes no arguments. Lua sees success only as the absence of an error.
                    gen_to_be_invoked.Save(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadServerSaveData(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    // Same conversion as RefreshDailyTask: index 2 must yield a LitJson.JsonData.
                    LitJson.JsonData saveData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    // Nothing is returned to Lua. The effect is visible only through the
                    // instance's properties afterwards.
                    gen_to_be_invoked.LoadServerSaveData( saveData );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Load(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
            
            try {
            
                {
                    
                    // The parameterless counterpart to LoadServerSaveData. No data comes from Lua,
                    // so whatever it loads is found on the C# side.
                    gen_to_be_invoked.Load(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DailyAvailableNum(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // In the property callbacks, the target lookup sits inside the try, so a failure there
            // also becomes a "c# exception:" Lua error.
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua integer, so Lua code sees a whole number rather than a float.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DailyAvailableNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returns 1 because exactly one value, the property value, was pushed.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AchievementAvailableNum(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Read-only from Lua, since no setter is registered for AchievementAvailableNum.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AchievementAvailableNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalLiveness(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // TotalLiveness is one of the integer properties that also has a setter, so Lua
                // can both read and assign it.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotalLiveness);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentSortedDailyTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Pushed through the translator rather than a primitive push, because a List has
                // no direct Lua counterpart.
                translator.Push(L, gen_to_be_invoked.CurrentSortedDailyTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentSortedAchievementTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Read-only from Lua, like CurrentSortedDailyTaskList. Assignment is only possible
                // for the unsorted current lists.
                translator.Push(L, gen_to_be_invoked.CurrentSortedAchievementTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NewFinishTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Pushed as a real Lua boolean, so Lua tests on it behave as expected for true and
                // false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.NewFinishTask);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DailyTaskKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // The key collection goes through the translator like the lists. Its type is the
                // one the matching setter casts to.
                translator.Push(L, gen_to_be_invoked.DailyTaskKeys);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AchievementKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AchievementKeys);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllDailyTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // The AllDailyTaskInfo, AllAchieveMentTaskInfo and AllChestTaskInfo getters differ
                // only in which property they read.
                translator.Push(L, gen_to_be_invoked.AllDailyTaskInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllAchieveMentTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllAchieveMentTaskInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllChestTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllChestTaskInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentDailyTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // CurrentDailyTaskList is readable and writable. Its setter expects a List of
                // DailyTaskInfo.
                translator.Push(L, gen_to_be_invoked.CurrentDailyTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentAchivementTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // The property name spelling, CurrentAchivementTaskInfo, must be used exactly as
                // registered for Lua to reach it.
                translator.Push(L, gen_to_be_invoked.CurrentAchivementTaskInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentChestTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Last of the fourteen getters. Each returns exactly one value.
                translator.Push(L, gen_to_be_invoked.CurrentChestTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalLiveness(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // In setters, index 1 holds the instance and index 2 holds the new value being
            // assigned.
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Lua's integer conversion applies here. A value Lua cannot convert to a number is
                // stored as 0 rather than raising an error.
                gen_to_be_invoked.TotalLiveness = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return 0.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NewFinishTask(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Uses Lua truthiness: only nil and false give false. Assigning 0 or an empty
                // string from Lua therefore sets NewFinishTask to true.
                gen_to_be_invoked.NewFinishTask = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DailyTaskKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // The new value must convert to Org.BouncyCastle.Utilities.Collections.HashSet.
                // Any other type makes the cast throw, which becomes a Lua error.
                gen_to_be_invoked.DailyTaskKeys = (Org.BouncyCastle.Utilities.Collections.HashSet)translator.GetObject(L, 2, typeof(Org.BouncyCastle.Utilities.Collections.HashSet));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AchievementKeys(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Same conversion as DailyTaskKeys, applied to the achievement key set.
                gen_to_be_invoked.AchievementKeys = (Org.BouncyCastle.Utilities.Collections.HashSet)translator.GetObject(L, 2, typeof(Org.BouncyCastle.Utilities.Collections.HashSet));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllDailyTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Expects a List of DailyTaskInfo. A list of another element type fails the cast
                // and turns into a Lua error.
                gen_to_be_invoked.AllDailyTaskInfo = (System.Collections.Generic.List<IxdeZo.Data.DailyTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.DailyTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllAchieveMentTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // The element type is AchievementTaskInfo, the same type the
                // CurrentAchivementTaskInfo setter requires.
                gen_to_be_invoked.AllAchieveMentTaskInfo = (System.Collections.Generic.List<IxdeZo.Data.AchievementTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.AchievementTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllChestTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Expects a List of ChestTaskInfo, the same type as CurrentChestTaskList.
                gen_to_be_invoked.AllChestTaskInfo = (System.Collections.Generic.List<IxdeZo.Data.ChestTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.ChestTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentDailyTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Assigns only CurrentDailyTaskList. Nothing in this wrapper updates
                // AllDailyTaskInfo or the sorted daily list alongside it.
                gen_to_be_invoked.CurrentDailyTaskList = (System.Collections.Generic.List<IxdeZo.Data.DailyTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.DailyTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentAchivementTaskInfo(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Casts to a List of AchievementTaskInfo, just as the AllAchieveMentTaskInfo
                // setter does.
                gen_to_be_invoked.CurrentAchivementTaskInfo = (System.Collections.Generic.List<IxdeZo.Data.AchievementTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.AchievementTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentChestTaskList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                IxdeZo.Data.EDTaskManager gen_to_be_invoked = (IxdeZo.Data.EDTaskManager)translator.FastGetCSObj(L, 1);
                // Last of the ten setters. Like the others, it assigns the converted value
                // directly to the property.
                gen_to_be_invoked.CurrentChestTaskList = (System.Collections.Generic.List<IxdeZo.Data.ChestTaskInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.ChestTaskInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
