/*
 * Exposes IxdeZo.Data.StageManager to xLua scripts. __Register fills an object metatable with
 * method, getter and setter callbacks, then builds a class table whose constructor is
 * __CreateInstance. Every callback follows the same path: find the ObjectTranslator bound to the
 * lua_State, take the StageManager instance from stack slot 1, convert any further slots to C#
 * values, call the member and push any result. The int each callback returns is the number of
 * values it left for Lua. A C# exception is caught and turned into a Lua error carrying the
 * exception text. CurrentStage gets a getter but no setter.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.StageManager to Lua. Every entry point takes a lua_State, reads its
    /// arguments from the Lua stack and pushes its results back onto it.
    /// </summary>
    public class IxdeZoDataStageManagerWrap 	
	{
        /// <summary>
        /// Registration must run in this order. BeginObjectRegister opens the tables and
        /// EndObjectRegister closes them, and every RegisterFunc in between addresses a table by
        /// its position relative to the stack top. Adding or removing a registration therefore
        /// means keeping these stack positions and the counts passed to BeginObjectRegister in
        /// step.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(IxdeZo.Data.StageManager);
            // The counts 0, 11, 6 and 5 match the metamethods, methods, getters and setters
            // registered below: none, eleven, six and five.
            Utils.BeginObjectRegister(type, L, translator, 0, 11, 6, 5, -1);
			
			// Index -3 is the method table. Lua reaches these by colon calls such as
			// mgr:Refresh(), which puts the instance in slot 1 where each method wrapper expects
			// it.
			Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
			Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
			Utils.RegisterFunc(L, -3, "DataEventHandler", _m_DataEventHandler);
			Utils.RegisterFunc(L, -3, "Refresh", _m_Refresh);
			Utils.RegisterFunc(L, -3, "SetStageData", _m_SetStageData);
			Utils.RegisterFunc(L, -3, "UpdateStageData", _m_UpdateStageData);
			Utils.RegisterFunc(L, -3, "OnStageClear", _m_OnStageClear);
			Utils.RegisterFunc(L, -3, "OnRush", _m_OnRush);
			Utils.RegisterFunc(L, -3, "GotoNextStage", _m_GotoNextStage);
			Utils.RegisterFunc(L, -3, "GetStageChest", _m_GetStageChest);
			
			// Index -2 is the getter table. CurrentStage is registered here but not in the setter
			// block, so Lua can read it but this wrapper gives it no setter.
			Utils.RegisterFunc(L, -2, "CurrentStage", _g_get_CurrentStage);
            Utils.RegisterFunc(L, -2, "StageInfoList", _g_get_StageInfoList);
            Utils.RegisterFunc(L, -2, "CurDropList", _g_get_CurDropList);
            Utils.RegisterFunc(L, -2, "StageChestRewardList", _g_get_StageChestRewardList);
            Utils.RegisterFunc(L, -2, "mKilledInStage", _g_get_mKilledInStage);
            Utils.RegisterFunc(L, -2, "isAutoChallenge", _g_get_isAutoChallenge);
            
			// Index -1 is the setter table. A new name added here also needs its own _s_set_
			// callback and a raised setter count in BeginObjectRegister.
			Utils.RegisterFunc(L, -1, "StageInfoList", _s_set_StageInfoList);
            Utils.RegisterFunc(L, -1, "CurDropList", _s_set_CurDropList);
            Utils.RegisterFunc(L, -1, "StageChestRewardList", _s_set_StageChestRewardList);
            Utils.RegisterFunc(L, -1, "mKilledInStage", _s_set_mKilledInStage);
            Utils.RegisterFunc(L, -1, "isAutoChallenge", _s_set_isAutoChallenge);
            

			// Runs after every RegisterFunc call above, because those calls depend on the open
			// tables staying at -3, -2 and -1.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // Opens the class-side table and makes __CreateInstance the callback used when Lua
            // constructs a StageManager.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
			// Stores the System.Type under UnderlyingSystemType in the class table, addressed at
			// -4.
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.StageManager));
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			try {
				if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					IxdeZo.Data.StageManager gen_ret = new IxdeZo.Data.StageManager();
					// Hands the new object to Lua through the translator and returns 1 for that
					// single result.
					translator.Push(L, gen_ret);
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// Concatenating gen_e includes the full exception text, so a failure inside the
				// StageManager constructor shows up in the Lua error rather than being lost.
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is not 1. For example, StageManager(5) leaves a
            // stack top of 2.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.StageManager constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DataEventHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    // lua_tostring also accepts a Lua number and returns its string form, so a
                    // message passed as 12 arrives as "12".
                    string p_message = LuaAPI.lua_tostring(L, 2);
                    // The translator converts slot 3 to a Hashtable, and the cast then gives the
                    // object the static type DataEventHandler needs.
                    System.Collections.Hashtable p_data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.DataEventHandler( p_message, p_data );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Refresh(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.Refresh(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetStageData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    // The stage id in slot 2 is read as an integer with no type check here. For
                    // example, mgr:SetStageData(5) passes 5 to SetStageData.
                    int p_stageId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetStageData( p_stageId );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateStageData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.UpdateStageData(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStageClear(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                        // OnStageClear's bool becomes a Lua boolean, and the wrapper returns 1 so
                        // that one value reaches the caller.
                        bool gen_ret = gen_to_be_invoked.OnStageClear(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnRush(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    // Slot 2 must hold a StageInfo that the translator can return, usually one Lua
                    // got earlier from a getter such as StageInfoList.
                    IxdeZo.Data.StageInfo p_stageInfo = (IxdeZo.Data.StageInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.StageInfo));
                    
                        // OnRush's bool result is pushed like OnStageClear's, so Lua receives one
                        // boolean.
                        bool gen_ret = gen_to_be_invoked.OnRush( p_stageInfo );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GotoNextStage(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    gen_to_be_invoked.GotoNextStage(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStageChest(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    // The target StageInfo comes from slot 2. GetStageChest returns nothing, so
                    // this wrapper returns 0.
                    IxdeZo.Data.StageInfo p_target = (IxdeZo.Data.StageInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.StageInfo));
                    
                    gen_to_be_invoked.GetStageChest( p_target );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentStage(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // translator.Push decides how the CurrentStage value is represented in Lua. The
                // wrapper returns 1 after the try block for that single pushed value.
                translator.Push(L, gen_to_be_invoked.CurrentStage);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_StageInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // For a reference type such as this List, xLua pushes a reference to the same C#
                // object rather than a Lua table. Changes Lua makes through it therefore affect
                // the manager's own list.
                translator.Push(L, gen_to_be_invoked.StageInfoList);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurDropList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Pushed like StageInfoList, so Lua gets a reference to the current List of
                // EquipInfo, not a snapshot.
                translator.Push(L, gen_to_be_invoked.CurDropList);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_StageChestRewardList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Pushed the same way, as a reference to the List of StageChestInfo held by the
                // manager.
                translator.Push(L, gen_to_be_invoked.StageChestRewardList);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mKilledInStage(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // The field is pushed as a Lua integer, so a count of 3 reads as 3 in Lua.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mKilledInStage);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isAutoChallenge(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Lua receives a true boolean, not a number.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isAutoChallenge);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_StageInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // The list Lua supplies replaces the manager's list reference as a whole. Earlier
                // references held in Lua keep pointing at the old list.
                gen_to_be_invoked.StageInfoList = (System.Collections.Generic.List<IxdeZo.Data.StageInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.StageInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CurDropList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole drop list with the List of EquipInfo converted from slot 2.
                gen_to_be_invoked.CurDropList = (System.Collections.Generic.List<IxdeZo.Data.EquipInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_StageChestRewardList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole chest reward list with the List of StageChestInfo converted
                // from slot 2.
                gen_to_be_invoked.StageChestRewardList = (System.Collections.Generic.List<IxdeZo.Data.StageChestInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.StageChestInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mKilledInStage(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with xlua_tointeger and stored directly, with no range check in
                // this wrapper.
                gen_to_be_invoked.mKilledInStage = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isAutoChallenge(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.StageManager gen_to_be_invoked = (IxdeZo.Data.StageManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. Assigning 0
                // or an empty string from Lua therefore sets isAutoChallenge to true.
                gen_to_be_invoked.isAutoChallenge = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
