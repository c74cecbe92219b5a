/*
 * Exposes DiamondPlatePageUI to Lua through xLua. __Register fills the type's method table with
 * eight instance methods, and fills its class table with a constructor and an UnderlyingSystemType
 * field. Each static callback then serves one Lua call in the same way: it finds the
 * ObjectTranslator for the Lua state, reads the target object from stack slot 1, converts the
 * remaining slots to C# arguments, calls the matching DiamondPlatePageUI member, pushes any result
 * and returns how many values it pushed. A C# exception raised inside a callback's try block is
 * turned into a Lua error carrying the exception text. __Register must run against a state before
 * Lua can reach any of these members.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks; the instance constructor does nothing and no state is kept
    /// between calls.
    /// </summary>
    public class DiamondPlatePageUIWrap
    {
        
        public DiamondPlatePageUIWrap()
        {
		}
		
		/// <summary>
		/// Each Begin call leaves working tables on the Lua stack, and the negative indices below
		/// address them, so every registration must sit between a Begin and its matching End.
		/// </summary>
		public static void __Register(IntPtr L)
        {
            // The translator is looked up from the state pointer, so each Lua state uses its own
            // mapping between Lua values and C# objects.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts size the tables: no metamethods, 8 methods, no getters and no setters.
            // The 8 must agree with the eight RegisterFunc calls that follow.
            Utils.BeginObjectRegister(typeof(DiamondPlatePageUI), L, translator, 0, 8, 0, 0, -1);
            
						// Index -3 is the method table, so each name registered here becomes
						// callable on an instance from Lua, as in obj:RefreshUI().
						Utils.RegisterFunc(L, -3, "Register", _m_Register);
						Utils.RegisterFunc(L, -3, "Obsolete", _m_Obsolete);
						Utils.RegisterFunc(L, -3, "EventHandler", _m_EventHandler);
						Utils.RegisterFunc(L, -3, "LoadContent", _m_LoadContent);
						Utils.RegisterFunc(L, -3, "RefreshUI", _m_RefreshUI);
						Utils.RegisterFunc(L, -3, "RefreshReward", _m_RefreshReward);
						Utils.RegisterFunc(L, -3, "GetReward", _m_GetReward);
						Utils.RegisterFunc(L, -3, "GenerateReward", _m_GenerateReward);
            
            
            
            
            // No extra indexer, new-indexer or base-type handlers are passed, only the tables
            // filled above.
            Utils.EndObjectRegister(typeof(DiamondPlatePageUI), L, translator, null, null,
                null, null, null);

            // The class table gets __CreateInstance as its constructor and room for one field, the
            // UnderlyingSystemType entry below. There are no static getters or setters.
            Utils.BeginClassRegister(typeof(DiamondPlatePageUI), L, __CreateInstance, 1, 0, 0);
            
			// Index -4 addresses the class field table, which lets Lua code fetch the System.Type
			// of DiamondPlatePageUI.
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(DiamondPlatePageUI));
			
            
            Utils.EndClassRegister(typeof(DiamondPlatePageUI), L, translator);
        }

				/// <summary>
				/// The attribute lets native Lua code call this static method when the build is
				/// compiled ahead of time, as under IL2CPP.
				/// </summary>
				[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
				static int __CreateInstance(IntPtr L)
				{
					ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				try {
					
				    // Only a stack holding exactly one value counts as a valid constructor call.
				    // Any other count skips this block and falls through to the invalid-arguments
				    // error after the try.
				    if(LuaDLL.Lua.lua_gettop(L) == 1)
				    {
					    DiamondPlatePageUI gen_ret = new DiamondPlatePageUI();
						translator.Push(L, gen_ret);
				        return 1;
				    }
				    
				}
				catch(Exception gen_e) {
					// luaL_error raises a Lua error with the full exception text, so the failure
					// surfaces in Lua rather than as a C# exception crossing the native boundary.
					// The returned int is only nominal.
					return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
				}
				// Reached when the argument count check fails, for example when the stack holds
				// two values.
				return LuaDLL.Lua.luaL_error(L, "invalid arguments to DiamondPlatePageUI constructor!");
            
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Lua calls this as obj:Register(url). Slot 1 is the instance and slot 2 is the string
        /// argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj resolves the value in slot 1 to its C# object, and the cast expects it
            // to be a DiamondPlatePageUI.
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // lua_tostring reads slot 2 as a C# string.
                    string _url = LuaDLL.Lua.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( _url );
                    
                    
                    
                    // Returning 0 tells Lua that no results were pushed, because Register is void.
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.Obsolete(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Shape of this call is obj:EventHandler(name, data), with three stack slots in use.
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    string _EventName = LuaDLL.Lua.lua_tostring(L, 2);
                    // The translator converts the Lua value in slot 3 to a
                    // System.Collections.Hashtable before the handler runs. Any exception thrown
                    // by that conversion or by the handler is reported through the catch below.
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.EventHandler( _EventName, _data );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // LoadContent, RefreshUI and RefreshReward share this shape: only the instance in slot
            // 1, no arguments and no results.
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.LoadContent(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RefreshUI(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.RefreshUI(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RefreshReward(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.RefreshReward(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetReward(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // The GameObject argument for GetReward is converted from slot 2 by the
                    // translator.
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    gen_to_be_invoked.GetReward( _go );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GenerateReward(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // This is the only method in this table that returns a value to Lua.
            DiamondPlatePageUI gen_to_be_invoked = (DiamondPlatePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // The CommonRewardData in slot 2 is converted through the translator and
                    // handed to GenerateReward.
                    IxdeZo.Data.CommonRewardData _reward = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, 2, typeof(IxdeZo.Data.CommonRewardData));
                    
                        UnityEngine.GameObject gen_ret = gen_to_be_invoked.GenerateReward( _reward );
                        // The GameObject built by GenerateReward is pushed so the Lua caller
                        // receives it as the call's result.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    // Returning 1 tells Lua that exactly one result, the pushed GameObject, is on
                    // the stack.
                    return 1;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
}
