/*
 * Makes IxdeZo.UI.AdvFightPopupUI callable from Lua through xLua. __Register places four instance
 * callbacks in the method table, along with a class table that holds a parameterless constructor
 * and UnderlyingSystemType. Each callback takes the receiver from stack slot 1, converts any
 * further arguments with the translator bound to L, and calls the matching method. C# exceptions
 * are turned into Lua errors instead of crossing the native boundary. Lua code can only reach
 * these members after __Register has run for that Lua state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class IxdeZoUIAdvFightPopupUIWrap 
    {
		/// <summary>
		/// Never needs an instance; all work happens in the static members below.
		/// </summary>
		public IxdeZoUIAdvFightPopupUIWrap()
		{
		}

		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 4 must equal the number of RegisterFunc calls before EndObjectRegister.
			Utils.BeginObjectRegister(typeof(IxdeZo.UI.AdvFightPopupUI), L, translator, 0, 4, 0, 0, -1);
			// Each name registered here is the key Lua uses to look up the callback, so it must
			// match what Lua scripts call.
			Utils.RegisterFunc(L, -3, "LoadContent", _m_LoadContent);
			Utils.RegisterFunc(L, -3, "OnInitialize", _m_OnInitialize);
			Utils.RegisterFunc(L, -3, "OnWindowOpen", _m_OnWindowOpen);
			Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
			Utils.EndObjectRegister(typeof(IxdeZo.UI.AdvFightPopupUI), L, translator, null, null, null, null, null);
			// The class field count of 1 reserves room for the one RegisterObject call that
			// follows.
			Utils.BeginClassRegister(typeof(IxdeZo.UI.AdvFightPopupUI), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.UI.AdvFightPopupUI));
			Utils.EndClassRegister(typeof(IxdeZo.UI.AdvFightPopupUI), L, translator);
		}
		
		/// <summary>
		/// Marked so that native Lua can call this static method in ahead-of-time compiled builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // Only a bare call with the class table as its single stack value builds an
                // object; passing any argument from Lua reaches the error at the end.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.UI.AdvFightPopupUI __cl_gen_ret = new IxdeZo.UI.AdvFightPopupUI();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
			}
			catch(System.Exception __gen_e) 
			{
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
			// Reached whenever the argument count check fails.
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.AdvFightPopupUI constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The receiver is read before the try block and cast to the wrapped type.
            IxdeZo.UI.AdvFightPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvFightPopupUI)translator.FastGetCSObj(L, 1);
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
            IxdeZo.UI.AdvFightPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvFightPopupUI)translator.FastGetCSObj(L, 1);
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
            IxdeZo.UI.AdvFightPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvFightPopupUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // GetObject converts the Lua value in slot 2 for Hashtable; if the result is
                    // of another type, the cast throws and the catch below reports it to Lua.
                    System.Collections.Hashtable values = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    // Slot 3 is converted the same way, to the window info type.
                    FensaVel.UI.MMUIWindowInfo info = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    // Both converted arguments are handed on in their stack order.
                    gen_to_be_invoked.OnWindowOpen( values, info );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                // Converts the exception into a Lua error, so a failed call does not return
                // normally.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdvFightPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvFightPopupUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.InitEventListener(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
