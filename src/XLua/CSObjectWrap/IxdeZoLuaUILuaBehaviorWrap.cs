/*
 * Binds IxdeZo.Lua.UILuaBehavior for Lua. __Register puts the seven method callbacks and the
 * UIKeyName getter and setter on the object side, and a no-argument constructor on the class side.
 * Each method callback takes the behavior from stack slot 1, converts any further arguments with
 * the translator, calls the C# method and returns no values to Lua. The UIKeyName accessors move
 * the name between a Lua string and a C# string. Every callback turns a C# exception into a Lua
 * error, and the binding does not check the order in which Lua calls these lifecycle methods.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Lua.UILuaBehavior: seven lifecycle and delegate methods plus the read/write
    /// UIKeyName string.
    /// </summary>
    public class IxdeZoLuaUILuaBehaviorWrap
    {
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 7, 1 and 1 match the seven METHOD_IDX, one GETTER_IDX and one
			// SETTER_IDX registrations that follow.
			Utils.BeginObjectRegister(typeof(IxdeZo.Lua.UILuaBehavior), L, translator, 0, 7, 1, 1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadContent", _m_LoadContent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitialize", _m_OnInitialize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWindowOpen", _m_OnWindowOpen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWindowClose", _m_OnWindowClose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearLuaDelegate", _m_ClearLuaDelegate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateDelegate", _m_GenerateDelegate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDestroy", _m_OnDestroy);
			// UIKeyName is registered as both a getter and a setter, so Lua reads and assigns it
			// under the same name.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UIKeyName", _g_get_UIKeyName);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UIKeyName", _s_set_UIKeyName);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.Lua.UILuaBehavior), L, translator, null, null, 
			    null, null, null);

            // The 1 counts UnderlyingSystemType as the only class field; there are no static
            // getters or setters.
            Utils.BeginClassRegister(typeof(IxdeZo.Lua.UILuaBehavior), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, LuaAPI.xlua_get_registry_index(), "UnderlyingSystemType", typeof(IxdeZo.Lua.UILuaBehavior));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.Lua.UILuaBehavior), L, translator);
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // For UILuaBehavior() the class table is the only stack value; UILuaBehavior(x)
                // leaves two values and ends in the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
                    IxdeZo.Lua.UILuaBehavior gen_ret = new IxdeZo.Lua.UILuaBehavior();
					// The new behavior goes back to Lua as the constructor's one result.
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Lua.UILuaBehavior constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadContent(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// In a colon call such as ui:LoadContent(), the behavior is in slot 1, and the cast
			// expects a UILuaBehavior there.
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // LoadContent reads no arguments; extra values passed from Lua are ignored
                    // because the stack size is never checked.
                    gen_to_be_invoked.LoadContent(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnInitialize(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    gen_to_be_invoked.OnInitialize(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnWindowOpen(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                
                {
                    // Slot 2 becomes the Hashtable of UI parameters and slot 3 the MMUIWindowInfo,
                    // in that order, so Lua calls this as ui:OnWindowOpen(param, info).
                    System.Collections.Hashtable _uiParam = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    FensaVel.UI.MMUIWindowInfo _windowInfo = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    gen_to_be_invoked.OnWindowOpen( _uiParam, _windowInfo );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnWindowClose(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                
                {
                    // Only the Hashtable in slot 2 is read; unlike OnWindowOpen, no window info is
                    // taken.
                    System.Collections.Hashtable _uiParam = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.OnWindowClose( _uiParam );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearLuaDelegate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // ClearLuaDelegate and GenerateDelegate below take no arguments from Lua and
                    // return no values to it.
                    gen_to_be_invoked.ClearLuaDelegate(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GenerateDelegate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    gen_to_be_invoked.GenerateDelegate(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnDestroy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // OnDestroy is exposed like the other methods, so Lua can call it directly on
                    // the behavior.
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_UIKeyName(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
                // lua_pushstring carries the C# name over as a Lua string, which is the getter's
                // one returned value.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.UIKeyName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_UIKeyName(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.UILuaBehavior gen_to_be_invoked = (IxdeZo.Lua.UILuaBehavior)translator.FastGetCSObj(L, 1);
                // lua_tostring reads slot 2 as text, so a Lua number there is stored in its string
                // form; for example, 12 becomes "12".
                gen_to_be_invoked.UIKeyName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter leaves nothing on the stack, hence 0.
            return 0;
        }
        
		
		
		
		
    }
}
