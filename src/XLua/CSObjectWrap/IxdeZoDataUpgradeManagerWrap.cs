/*
 * Connects the C# UpgradeManager class to Lua through xLua. __Register fills the instance's
 * method, getter and setter tables, and sets up a class table whose constructor is
 * __CreateInstance. Every callback follows the same path: find the ObjectTranslator for the Lua
 * state, take the UpgradeManager instance from stack slot 1, read any further arguments from later
 * slots, then call, read or write the C# member, push any result and return how many values were
 * pushed. Any exception thrown inside a try block becomes a Lua error whose message starts with
 * "c# exception:" followed by the exception text. The callbacks keep no state of their own; all
 * state lives in the UpgradeManager instance, and __Register must run on a Lua state before Lua
 * code there can reach these members.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.UpgradeManager to Lua. It exposes 17 instance methods, 21 readable
    /// members, 7 writable ones and a parameterless constructor. Members without a setter here can
    /// only be read from Lua.
    /// </summary>
    public class IxdeZoDataUpgradeManagerWrap
    {
        /// <summary>
        /// Registers every member on the Lua state L in two bracketed phases: instance tables
        /// between BeginObjectRegister and EndObjectRegister, then the class table between
        /// BeginClassRegister and EndClassRegister. Each RegisterFunc call uses a negative index
        /// counted from the top of the stack, so it must stay inside its Begin/End pair. Moving a
        /// registration outside that pair would make the index point at a different table.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator is looked up per Lua state, so the one returned here is the one that
            // converts values for this state in every callback below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(IxdeZo.Data.UpgradeManager);
            // The numbers 0, 17, 21 and 7 are the metamethod, method, getter and setter counts,
            // and they match the RegisterFunc groups below. If a member is added to or removed
            // from a group, its count here should change with it. The last argument, -1, is passed
            // as the type id.
            Utils.BeginObjectRegister(type, L, translator, 0, 17, 21, 7, -1);
            
            // Index -3 is the methods table, so these names are called with colon syntax. For
            // example, mgr:GetHeroNickName(t, 3) arrives with mgr in slot 1, t in slot 2 and 3 in
            // slot 3.
            Utils.RegisterFunc(L, -3, "GetHeroNickName", _m_GetHeroNickName);
            Utils.RegisterFunc(L, -3, "RefreshData", _m_RefreshData);
            Utils.RegisterFunc(L, -3, "InitLabelDic", _m_InitLabelDic);
            Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, -3, "AddQueue", _m_AddQueue);
            Utils.RegisterFunc(L, -3, "HandlerServerEvent", _m_HandlerServerEvent);
            Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
            Utils.RegisterFunc(L, -3, "InitClassData", _m_InitClassData);
            Utils.RegisterFunc(L, -3, "GoUpgrade", _m_GoUpgrade);
            Utils.RegisterFunc(L, -3, "WhenUpgradeSuccess", _m_WhenUpgradeSuccess);
            Utils.RegisterFunc(L, -3, "WhenRebornSuccess", _m_WhenRebornSuccess);
            Utils.RegisterFunc(L, -3, "ShowRevivalPopup", _m_ShowRevivalPopup);
            Utils.RegisterFunc(L, -3, "SendRevivalRequest", _m_SendRevivalRequest);
            Utils.RegisterFunc(L, -3, "Save", _m_Save);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "LoadFromServer", _m_LoadFromServer);
            
            // Index -2 is the getter table, so these names are read as fields without call syntax.
            // Reading mgr.MaxLevel runs _g_get_MaxLevel with mgr in slot 1, and the field takes
            // the one value it pushes.
            Utils.RegisterFunc(L, -2, "TargetLevel", _g_get_TargetLevel);
            Utils.RegisterFunc(L, -2, "UpgradeLevel", _g_get_UpgradeLevel);
            Utils.RegisterFunc(L, -2, "ReBornLevel", _g_get_ReBornLevel);
            Utils.RegisterFunc(L, -2, "MaxLevel", _g_get_MaxLevel);
            Utils.RegisterFunc(L, -2, "IsMax", _g_get_IsMax);
            Utils.RegisterFunc(L, -2, "IsUpgradeAvailable", _g_get_IsUpgradeAvailable);
            Utils.RegisterFunc(L, -2, "TargetType", _g_get_TargetType);
            Utils.RegisterFunc(L, -2, "CurrentType", _g_get_CurrentType);
            Utils.RegisterFunc(L, -2, "CurrentHeroRewardLabel", _g_get_CurrentHeroRewardLabel);
            Utils.RegisterFunc(L, -2, "CurrentHeroNickName", _g_get_CurrentHeroNickName);
            Utils.RegisterFunc(L, -2, "CurrentRewardSkill", _g_get_CurrentRewardSkill);
            Utils.RegisterFunc(L, -2, "RewardLabelList", _g_get_RewardLabelList);
            Utils.RegisterFunc(L, -2, "RebornAsMaxLevel", _g_get_RebornAsMaxLevel);
            Utils.RegisterFunc(L, -2, "CurrentUpgradeTaskList", _g_get_CurrentUpgradeTaskList);
            // currentLevel and the six names after it also appear in the setter group below, so
            // Lua can both read and assign them; the fourteen names above this line can only be
            // read.
            Utils.RegisterFunc(L, -2, "currentLevel", _g_get_currentLevel);
            Utils.RegisterFunc(L, -2, "OnReborn", _g_get_OnReborn);
            Utils.RegisterFunc(L, -2, "RebornGenius", _g_get_RebornGenius);
            Utils.RegisterFunc(L, -2, "UpgradeRewardLabelDic", _g_get_UpgradeRewardLabelDic);
            Utils.RegisterFunc(L, -2, "HeroTypeRewardLabelDic", _g_get_HeroTypeRewardLabelDic);
            Utils.RegisterFunc(L, -2, "AllUpgradeTaskDic", _g_get_AllUpgradeTaskDic);
            Utils.RegisterFunc(L, -2, "UpgradeTaskKeys", _g_get_UpgradeTaskKeys);
            
            // Index -1 is the setter table. An assignment such as mgr.OnReborn = x runs the
            // matching setter with mgr in slot 1 and x in slot 2.
            Utils.RegisterFunc(L, -1, "currentLevel", _s_set_currentLevel);
            Utils.RegisterFunc(L, -1, "OnReborn", _s_set_OnReborn);
            Utils.RegisterFunc(L, -1, "RebornGenius", _s_set_RebornGenius);
            Utils.RegisterFunc(L, -1, "UpgradeRewardLabelDic", _s_set_UpgradeRewardLabelDic);
            Utils.RegisterFunc(L, -1, "HeroTypeRewardLabelDic", _s_set_HeroTypeRewardLabelDic);
            Utils.RegisterFunc(L, -1, "AllUpgradeTaskDic", _s_set_AllUpgradeTaskDic);
            Utils.RegisterFunc(L, -1, "UpgradeTaskKeys", _s_set_UpgradeTaskKeys);
            
            // Every optional handler is passed as null, so member lookup from Lua relies only on
            // the three tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            
            // __CreateInstance becomes the constructor called when Lua calls the class table. The
            // 1 counts the single class field registered below, and the two zeros mean there are
            // no static getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            // Index -4 is the class table itself, so Lua code can read UnderlyingSystemType from
            // the class to get the System.Type of UpgradeManager.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", type);
            
            Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the method as a native callback matching lua_CSFunction, which
		/// ahead-of-time builds need before native Lua code can call a static C# method. Every
		/// callback in this class carries it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// Slot 1 holds the table being called, so a stack top of exactly 1 means no
				// constructor arguments were given. A call with an argument, such as Class(5),
				// leaves the top at 2, skips this branch and reaches the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					IxdeZo.Data.UpgradeManager gen_ret = new IxdeZo.Data.UpgradeManager();
					// The new object is pushed back to Lua, and returning 1 tells Lua that one
					// value is on the stack as the call's result. Later method calls then receive
					// that object in slot 1.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				// An exception thrown by the constructor is turned into a Lua error that includes
				// the full exception string.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is not 1. Nothing is pushed, and Lua sees this
            // message as the error.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.UpgradeManager constructor!");
            
        }
        
		
        /// <summary>
        /// Wraps GetHeroNickName(type, level). Slot 2 is converted to HeroType by the translator,
        /// slot 3 is read as a Lua integer, and the returned string is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetHeroNickName(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The instance is fetched before the try block opens, so only the argument reads and
			// the call itself are covered by the catch. The same order holds in every method
			// wrapper in this class.
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // The HeroType goes through the translator rather than being read as a plain
                    // integer, so its conversion follows whatever rule the translator has for that
                    // enum.
                    IxdeZo.Data.HeroType _type;translator.Get(L, 2, out _type);
                    int _level = LuaAPI.xlua_tointeger(L, 3);
                    
                        string gen_ret = gen_to_be_invoked.GetHeroNickName( _type, _level );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                
                
                // Exactly one value, the nickname string, is left for Lua, and the return count
                // says so.
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls RefreshData and gives Lua no result. Only slot 1 is read, so any extra arguments
        /// from Lua are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RefreshData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.RefreshData(  );
                    
                    
                
                // Returning 0 means the Lua call yields no values, which matches the void C#
                // method; the other no-argument wrappers end the same way.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// InitLabelDic, InitLocalData, InitEventListener, InitNewHeroData and InitClassData are
        /// each exposed as a separate call. Lua therefore decides the order in which they run, and
        /// no wrapper here checks or enforces that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitLabelDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InitLabelDic(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:InitLocalData() with no arguments; any exception it throws reaches Lua as
        /// an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:InitEventListener(). Each call from Lua runs the C# method again, and this
        /// wrapper keeps no record of whether it has already run.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:AddQueue() with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddQueue(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.AddQueue(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes an event name from slot 2 and a LitJson JsonData from slot 3, as in
        /// mgr:HandlerServerEvent("name", data), and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HandlerServerEvent(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // lua_tostring is used without a type check, so the event name is whatever
                    // Lua's conversion gives. Under Lua's rules, a number such as 5 arrives as the
                    // string "5".
                    string _eventName = LuaAPI.lua_tostring(L, 2);
                    // GetObject returns the object in slot 3, and the cast requires it to be a
                    // JsonData. Any other C# object makes the cast throw, and the catch below
                    // turns that into a Lua error before the C# method is called.
                    LitJson.JsonData _response = (LitJson.JsonData)translator.GetObject(L, 3, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.HandlerServerEvent( _eventName, _response );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:InitNewHeroData(); like the other Init calls, it takes only the instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:InitClassData() with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitClassData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InitClassData(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:GoUpgrade(). Whether an upgrade is allowed is not checked here; Lua can
        /// read IsUpgradeAvailable first through the getter registered above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GoUpgrade(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.GoUpgrade(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:WhenUpgradeSuccess() to the C# method with only the instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WhenUpgradeSuccess(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.WhenUpgradeSuccess(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:WhenRebornSuccess(). The wrapper neither reads nor sets OnReborn itself;
        /// that is left to the C# method or to Lua through the setter below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WhenRebornSuccess(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.WhenRebornSuccess(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:ShowRevivalPopup() with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowRevivalPopup(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ShowRevivalPopup(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:SendRevivalRequest() with no arguments; nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendRevivalRequest(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.SendRevivalRequest(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:Save(). It passes no arguments, so whatever is saved comes from the
        /// instance's own state.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Save(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Save(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards mgr:Load() with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Load(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Load(  );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as the HandlerServerEvent wrapper, but with a single JsonData argument in
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadFromServer(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // An object in slot 2 that is not a JsonData makes this cast throw, so
                    // LoadFromServer is not reached and Lua gets the "c# exception:" error.
                    LitJson.JsonData _root = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadFromServer( _root );
                    
                    
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter pattern: unlike the method wrappers, the instance lookup sits inside the try
        /// block, so a failure there is also reported as a "c# exception:" error. The value is
        /// pushed and 1 is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TargetLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // TargetLevel goes through translator.Push rather than xlua_pushinteger, so its
                // Lua form is whatever the translator produces for its C# type.
                translator.Push(L, gen_to_be_invoked.TargetLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UpgradeLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // UpgradeLevel is pushed through the translator, in the same way as TargetLevel.
                translator.Push(L, gen_to_be_invoked.UpgradeLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ReBornLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // ReBornLevel also goes through translator.Push, so Lua sees the translator's form
                // of its C# type.
                translator.Push(L, gen_to_be_invoked.ReBornLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MaxLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // MaxLevel is pushed with xlua_pushinteger, so Lua receives a plain integer. For
                // example, 30 arrives as the Lua number 30 and can be compared directly with other
                // numbers.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsMax(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // IsMax is pushed as a Lua boolean, so a false value tests false in a Lua if
                // statement.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsMax);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsUpgradeAvailable(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // IsUpgradeAvailable is pushed as a Lua boolean and is read again from the
                // instance on each access.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsUpgradeAvailable);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TargetType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // TargetType is pushed through the translator, so Lua gets the translator's
                // representation of its type rather than a raw number.
                translator.Push(L, gen_to_be_invoked.TargetType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // CurrentType is pushed the same way as TargetType, so the two can be compared in
                // Lua in the same form.
                translator.Push(L, gen_to_be_invoked.CurrentType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentHeroRewardLabel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // Strings are pushed with lua_pushstring, so Lua receives a Lua string value.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.CurrentHeroRewardLabel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentHeroNickName(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // CurrentHeroNickName is pushed as a Lua string, like the result of
                // GetHeroNickName.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.CurrentHeroNickName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentRewardSkill(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // CurrentRewardSkill is pushed through the translator, which picks its Lua form
                // from the C# type.
                translator.Push(L, gen_to_be_invoked.CurrentRewardSkill);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RewardLabelList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // RewardLabelList is handed to the translator, so Lua gets the translator's form
                // of that list.
                translator.Push(L, gen_to_be_invoked.RewardLabelList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RebornAsMaxLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // RebornAsMaxLevel is pushed with xlua_pushinteger, so Lua gets a plain integer,
                // like MaxLevel.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RebornAsMaxLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentUpgradeTaskList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // CurrentUpgradeTaskList is pushed through the translator each time it is read.
                translator.Push(L, gen_to_be_invoked.CurrentUpgradeTaskList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_currentLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // currentLevel is pushed through the translator, and its setter below reads it
                // back as ObscuredInt. A round trip from Lua therefore depends on the translator
                // handling that type in both directions.
                translator.Push(L, gen_to_be_invoked.currentLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnReborn(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // OnReborn is pushed as a Lua boolean and pairs with the lua_toboolean setter
                // below.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.OnReborn);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RebornGenius(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // RebornGenius is pushed through the translator. Its setter expects a
                // CommonRewardData in return.
                translator.Push(L, gen_to_be_invoked.RebornGenius);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UpgradeRewardLabelDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // UpgradeRewardLabelDic is handed to the translator as a Dictionary keyed by int.
                translator.Push(L, gen_to_be_invoked.UpgradeRewardLabelDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HeroTypeRewardLabelDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // HeroTypeRewardLabelDic is pushed through the translator, keyed by HeroType.
                translator.Push(L, gen_to_be_invoked.HeroTypeRewardLabelDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AllUpgradeTaskDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // AllUpgradeTaskDic is pushed through the translator, keyed by int with a list of
                // task entries per key.
                translator.Push(L, gen_to_be_invoked.AllUpgradeTaskDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UpgradeTaskKeys(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // UpgradeTaskKeys is pushed through the translator; its setter accepts only the
                // HashSet type named below.
                translator.Push(L, gen_to_be_invoked.UpgradeTaskKeys);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter pattern: slot 1 holds the instance and slot 2 the assigned value. Nothing is
        /// pushed and 0 is returned. If reading the value throws, the assignment line is never
        /// reached, so the old value stays.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_currentLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // The new value is read through translator.Get into an ObscuredInt. An assignment
                // from Lua such as mgr.currentLevel = 5 therefore depends on the translator
                // converting that Lua value into this type.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.currentLevel = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnReborn(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua's truth rules: only nil and false give false. For
                // example, mgr.OnReborn = 0 sets the flag to true.
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
				gen_to_be_invoked.OnReborn = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RebornGenius(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // Slot 2 must yield a CommonRewardData. Anything the cast rejects throws, is
                // reported as a Lua error, and leaves the previous RebornGenius in place.
                IxdeZo.Data.CommonRewardData gen_value = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, 2, typeof(IxdeZo.Data.CommonRewardData));
				gen_to_be_invoked.RebornGenius = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_UpgradeRewardLabelDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // The whole dictionary is replaced by whatever object slot 2 yields; its entries
                // are not merged into the old one.
                Dictionary<int, IxdeZo.Data.UpgradeRewardLabelData> gen_value = (Dictionary<int, IxdeZo.Data.UpgradeRewardLabelData>)translator.GetObject(L, 2, typeof(Dictionary<int, IxdeZo.Data.UpgradeRewardLabelData>));
				gen_to_be_invoked.UpgradeRewardLabelDic = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HeroTypeRewardLabelDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // The cast requires exactly Dictionary<HeroType, List<HeroTypeRewadLabel>>, and
                // the assignment replaces the whole dictionary rather than merging entries.
                Dictionary<IxdeZo.Data.HeroType, List<IxdeZo.Data.HeroTypeRewadLabel>> gen_value = (Dictionary<IxdeZo.Data.HeroType, List<IxdeZo.Data.HeroTypeRewadLabel>>)translator.GetObject(L, 2, typeof(Dictionary<IxdeZo.Data.HeroType, List<IxdeZo.Data.HeroTypeRewadLabel>>));
				gen_to_be_invoked.HeroTypeRewardLabelDic = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AllUpgradeTaskDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // The cast requires exactly Dictionary<int, List<UpgradeTaskInfo>>. Any other
                // object throws and reaches Lua as a "c# exception:" error.
                Dictionary<int, List<IxdeZo.Data.UpgradeTaskInfo>> gen_value = (Dictionary<int, List<IxdeZo.Data.UpgradeTaskInfo>>)translator.GetObject(L, 2, typeof(Dictionary<int, List<IxdeZo.Data.UpgradeTaskInfo>>));
				gen_to_be_invoked.AllUpgradeTaskDic = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_UpgradeTaskKeys(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.UpgradeManager gen_to_be_invoked = (IxdeZo.Data.UpgradeManager)translator.FastGetCSObj(L, 1);
                // The cast targets Org.BouncyCastle.Utilities.Collections.HashSet, not
                // System.Collections.Generic.HashSet. A generic HashSet passed from Lua would fail
                // this cast and become a Lua error.
                Org.BouncyCastle.Utilities.Collections.HashSet gen_value = (Org.BouncyCastle.Utilities.Collections.HashSet)translator.GetObject(L, 2, typeof(Org.BouncyCastle.Utilities.Collections.HashSet));
				gen_to_be_invoked.UpgradeTaskKeys = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
