/*
 * Makes IxdeZo.UI.AdventureWindowUI callable from Lua through xLua. This wrapper adds RefreshUI
 * and RemoveEventListener to the window methods that the popup wrappers expose, so its method
 * table holds six callbacks. __Register brackets each group of registrations between Begin and End
 * calls, because the negative stack indices only point at the right tables within those pairs.
 * Each callback converts its Lua arguments, invokes the wrapped object and returns the count of
 * values it pushed. Any C# exception is reported to Lua as an error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class IxdeZoUIAdventureWindowUIWrap 
    {
		/// <summary>
		/// Instances carry nothing; the registration and callbacks are static.
		/// </summary>
		public IxdeZoUIAdventureWindowUIWrap()
		{
		}

		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The method count is 6, matching the six RegisterFunc calls below; a mismatch between
			// the count and the calls leaves the table sized for a different number.
			Utils.BeginObjectRegister(typeof(IxdeZo.UI.AdventureWindowUI), L, translator, 0, 6, 0, 0, -1);
			// The string is the Lua-side method name and the delegate is the static callback that
			// serves it.
			Utils.RegisterFunc(L, -3, "LoadContent", _m_LoadContent);
			Utils.RegisterFunc(L, -3, "OnInitialize", _m_OnInitialize);
			Utils.RegisterFunc(L, -3, "OnWindowOpen", _m_OnWindowOpen);
			Utils.RegisterFunc(L, -3, "RefreshUI", _m_RefreshUI);
			Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
			// Last of the six entries placed in the method table at -3.
			Utils.RegisterFunc(L, -3, "RemoveEventListener", _m_RemoveEventListener);
			Utils.EndObjectRegister(typeof(IxdeZo.UI.AdventureWindowUI), L, translator, null, null, null, null, null);
			// Registers __CreateInstance as the class's call handler, with room for one class
			// field.
			Utils.BeginClassRegister(typeof(IxdeZo.UI.AdventureWindowUI), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.UI.AdventureWindowUI));
			Utils.EndClassRegister(typeof(IxdeZo.UI.AdventureWindowUI), L, translator);
		}
		
		/// <summary>
		/// Lets native Lua invoke this static method in ahead-of-time compiled builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // The class table occupies slot 1 when Lua calls it, so exactly one stack value
                // means a call with no arguments.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.UI.AdventureWindowUI __cl_gen_ret = new IxdeZo.UI.AdventureWindowUI();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
			}
			catch(System.Exception __gen_e) 
			{
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
			// Any call that passes arguments lands here, since the class has no overloaded
			// constructors.
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.AdventureWindowUI constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The receiver is cast to the wrapped type before the try block.
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.LoadContent(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInitialize(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.OnInitialize(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnWindowOpen(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // Slot 2 is converted to a Hashtable by the translator, and the cast throws
                    // for any other type.
                    System.Collections.Hashtable values = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    // Slot 3 goes through the same conversion to the window info type.
                    FensaVel.UI.MMUIWindowInfo info = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    gen_to_be_invoked.OnWindowOpen( values, info );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshUI(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // RefreshUI takes no arguments, and the callback gives Lua nothing back.
                    gen_to_be_invoked.RefreshUI(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.InitEventListener(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveEventListener(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdventureWindowUI gen_to_be_invoked = (IxdeZo.UI.AdventureWindowUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // RemoveEventListener is exposed as a separate call; this wrapper makes no
                    // link between it and InitEventListener.
                    gen_to_be_invoked.RemoveEventListener(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                // The exception text, including its stack trace, becomes the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
