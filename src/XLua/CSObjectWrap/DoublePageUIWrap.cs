/*
 * Exposes DoublePageUI to Lua through xLua: two instance methods, a CurrentType property that Lua
 * can both read and assign, and a constructor on the class table. Each callback fetches the target
 * from stack slot 1, converts arguments, calls the C# member and returns the number of values it
 * pushed, and C# exceptions become Lua errors.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class DoublePageUIWrap
    {
        
        public DoublePageUIWrap()
        {
		}
		
		public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Counts: no metamethods, 2 methods, 1 getter and 1 setter, matching the four
            // RegisterFunc calls below.
            Utils.BeginObjectRegister(typeof(DoublePageUI), L, translator, 0, 2, 1, 1, -1);
            
						Utils.RegisterFunc(L, -3, "SetActivityInfo", _m_SetActivityInfo);
						Utils.RegisterFunc(L, -3, "RefreshUI", _m_RefreshUI);
						// The name CurrentType goes into both the getter table (-2) and the setter
						// table (-1). Reading obj.CurrentType in Lua calls the getter, and
						// assigning to it calls the setter.
						Utils.RegisterFunc(L, -2, "CurrentType", _g_get_CurrentType);
						Utils.RegisterFunc(L, -1, "CurrentType", _s_set_CurrentType);
            
            
            
            
            Utils.EndObjectRegister(typeof(DoublePageUI), L, translator, null, null,
                null, null, null);

            Utils.BeginClassRegister(typeof(DoublePageUI), L, __CreateInstance, 1, 0, 0);
            
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(DoublePageUI));
			
            
            Utils.EndClassRegister(typeof(DoublePageUI), L, translator);
        }

				[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
				static int __CreateInstance(IntPtr L)
				{
					ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				try {
					
				    // Exactly one stack value is required; any other count leads to the
				    // invalid-arguments error below.
				    if(LuaDLL.Lua.lua_gettop(L) == 1)
				    {
					    DoublePageUI gen_ret = new DoublePageUI();
						translator.Push(L, gen_ret);
				        return 1;
				    }
				    
				}
				catch(Exception gen_e) {
					return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
				}
				return LuaDLL.Lua.luaL_error(L, "invalid arguments to DoublePageUI constructor!");
            
        }
        
		
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetActivityInfo(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            DoublePageUI gen_to_be_invoked = (DoublePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // Lua calls this as obj:SetActivityInfo(info). Slot 2 is converted to an
                    // ActivityInfo by the translator.
                    IxdeZo.Data.ActivityInfo _info = (IxdeZo.Data.ActivityInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.ActivityInfo));
                    
                    gen_to_be_invoked.SetActivityInfo( _info );
                    
                    
                    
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
            DoublePageUI gen_to_be_invoked = (DoublePageUI)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    // RefreshUI takes no arguments beyond the instance and returns nothing to Lua.
                    gen_to_be_invoked.RefreshUI(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Unlike the method callbacks, the property accessors resolve the target inside
                // the try, so a failure reading slot 1 here is also reported as a Lua error.
                DoublePageUI gen_to_be_invoked = (DoublePageUI)translator.FastGetCSObj(L, 1);
                    // The DoubleActivityType value is pushed through the translator, and the
                    // accessor then reports one result.
                    translator.Push(L, gen_to_be_invoked.CurrentType);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                DoublePageUI gen_to_be_invoked = (DoublePageUI)translator.FastGetCSObj(L, 1);
                // For an assignment, slot 1 holds the object and slot 2 holds the new value, which
                // is read here as a DoubleActivityType.
                DoubleActivityType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CurrentType = gen_value;
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return 0 results.
            return 0;
        }
        
        
    }
}
