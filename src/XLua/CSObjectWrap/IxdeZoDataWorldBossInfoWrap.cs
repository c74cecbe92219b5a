/*
 * Exposes IxdeZo.Data.WorldBossInfo to Lua as an object Lua can read but not assign to. __Register
 * installs one method, ten getters and no setters, and the class constructor builds an instance
 * from a WorldBossData. Each callback finds the translator for the Lua state, takes the
 * WorldBossInfo from stack slot 1, reads or calls the C# member and pushes the result. Integer
 * fields go out through xlua_pushinteger, the two prize types as strings, and the prize values and
 * GetWorldBoss result through the translator's general Push. Exceptions reach Lua as errors
 * prefixed "c# exception:".
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state between calls.
    /// </summary>
    public class IxdeZoDataWorldBossInfoWrap 
    {
        /// <summary>
        /// The counts 0, 1, 10, 0 given to BeginObjectRegister match the one method, ten getters
        /// and zero setters registered below. With no setter entries, assigning a field from Lua
        /// has no C# handler.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.WorldBossInfo), L, translator, 0, 1, 10, 0);

		// Index -3 is the method table; info:GetWorldBoss() resolves here.
		Utils.RegisterFunc(L, -3, "GetWorldBoss", _m_GetWorldBoss);

			// Index -2 is the getter table; each field name is looked up by name when Lua reads
			// it.
			Utils.RegisterFunc(L, -2, "LevelID", _g_get_LevelID);
            Utils.RegisterFunc(L, -2, "BossIDInAllList", _g_get_BossIDInAllList);
            Utils.RegisterFunc(L, -2, "BossLevel", _g_get_BossLevel);
            Utils.RegisterFunc(L, -2, "PrizeType1", _g_get_PrizeType1);
            Utils.RegisterFunc(L, -2, "PrizeValue1", _g_get_PrizeValue1);
            Utils.RegisterFunc(L, -2, "PrizeID1", _g_get_PrizeID1);
            Utils.RegisterFunc(L, -2, "PrizeType2", _g_get_PrizeType2);
            Utils.RegisterFunc(L, -2, "PrizeValue2", _g_get_PrizeValue2);
            Utils.RegisterFunc(L, -2, "PrizeID2", _g_get_PrizeID2);
            Utils.RegisterFunc(L, -2, "UltraID", _g_get_UltraID);
            
            
			Utils.EndObjectRegister(typeof(IxdeZo.Data.WorldBossInfo), L, translator, null, null,
			    null, null, null);

		    // The class table has one field, UnderlyingSystemType, and uses __CreateInstance as
		    // its constructor; there are no static getters or setters.
		    Utils.BeginClassRegister(typeof(IxdeZo.Data.WorldBossInfo), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.WorldBossInfo));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.Data.WorldBossInfo), L, translator);
        }

        /// <summary>
        /// Only the one-argument constructor is exposed. The stack must hold two values and slot 2
        /// must be assignable to WorldBossData. Anything else, including a call with no arguments,
        /// ends in the "invalid arguments" error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			try {
				if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<IxdeZo.Data.WorldBossData>(L, 2))
				{
					// Slot 2 is read only after Assignable has accepted it, so this conversion
					// matches the check just made.
					IxdeZo.Data.WorldBossData woldBossData = (IxdeZo.Data.WorldBossData)translator.GetObject(L, 2, typeof(IxdeZo.Data.WorldBossData));
					
					IxdeZo.Data.WorldBossInfo gen_ret = new IxdeZo.Data.WorldBossInfo(woldBossData);
					translator.Push(L, gen_ret);
				    return 1;
				}
			}
			catch(System.Exception gen_e) {
				// Exceptions thrown by the WorldBossInfo constructor are reported with their full
				// text and stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.WorldBossInfo constructor!");
        }
        
		
        /// <summary>
        /// Returns the MonsterInfo produced by GetWorldBoss as a single pushed value, hence return
        /// 1. As in the other method wrappers, the self lookup runs before the try.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWorldBoss(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
			    IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
            try {
            
            
                
                {
                    
                    IxdeZo.Data.MonsterInfo gen_ret = gen_to_be_invoked.GetWorldBoss(  );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
            
        /// <summary>
        /// Getters share one shape: self from slot 1 inside the try, one value pushed, return 1.
        /// LevelID is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LevelID(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.LevelID);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// BossIDInAllList is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BossIDInAllList(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BossIDInAllList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// BossLevel is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BossLevel(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BossLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PrizeType1 is pushed as a Lua string through lua_pushstring.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeType1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PrizeType1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PrizeValue1 goes through translator.Push instead of a typed push call, so its Lua form
        /// depends on the translator's handling of the value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeValue1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PrizeValue1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PrizeID1 is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeID1(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PrizeID1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The second prize mirrors the first: the type is a string here, the value goes through
        /// the translator, and the ID is an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeType2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PrizeType2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PrizeValue2 uses translator.Push, like PrizeValue1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeValue2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PrizeValue2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PrizeID2 is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrizeID2(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PrizeID2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// UltraID is pushed as a Lua integer and is the last of the ten getters registered above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UltraID(System.IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.WorldBossInfo gen_to_be_invoked = (IxdeZo.Data.WorldBossInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UltraID);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        
		
		
		
    }
}
