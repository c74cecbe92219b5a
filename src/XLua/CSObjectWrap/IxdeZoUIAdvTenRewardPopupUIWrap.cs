/*
 * Makes IxdeZo.UI.AdvTenRewardPopupUI callable from Lua through xLua, with the same four window
 * callbacks as the other popup wrappers. __Register builds the per-object method table first and
 * the class table second. Each Begin call pushes tables that the negative indices in the
 * registration calls depend on, and the matching End call consumes them. At run time, each
 * callback finds the translator for L, takes the receiver from slot 1, converts the remaining
 * arguments, calls through and returns how many results it pushed.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields; the Lua state argument carries everything the callbacks need.
    /// </summary>
    public class IxdeZoUIAdvTenRewardPopupUIWrap 
    {
		public IxdeZoUIAdvTenRewardPopupUIWrap()
		{
		}

		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The arguments 0, 4, 0, 0 count metamethods, methods, getters and setters; only
			// methods are exposed here.
			Utils.BeginObjectRegister(typeof(IxdeZo.UI.AdvTenRewardPopupUI), L, translator, 0, 4, 0, 0, -1);
			// Registered under -3, the method table from the Begin call above.
			Utils.RegisterFunc(L, -3, "LoadContent", _m_LoadContent);
			Utils.RegisterFunc(L, -3, "OnInitialize", _m_OnInitialize);
			Utils.RegisterFunc(L, -3, "OnWindowOpen", _m_OnWindowOpen);
			Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
			Utils.EndObjectRegister(typeof(IxdeZo.UI.AdvTenRewardPopupUI), L, translator, null, null, null, null, null);
			// __CreateInstance is installed as the constructor that runs when Lua calls the class.
			Utils.BeginClassRegister(typeof(IxdeZo.UI.AdvTenRewardPopupUI), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.UI.AdvTenRewardPopupUI));
			Utils.EndClassRegister(typeof(IxdeZo.UI.AdvTenRewardPopupUI), L, translator);
		}
		
		/// <summary>
		/// Required so this method can serve as a native callback in ahead-of-time compiled builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // The class table counts as the one stack value, so any constructor argument sent
                // from Lua fails this check.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.UI.AdvTenRewardPopupUI __cl_gen_ret = new IxdeZo.UI.AdvTenRewardPopupUI();
                    translator.Push(L, __cl_gen_ret);
                    
                    // Returns one value to Lua: the freshly pushed object.
                    return 1;
                }
                
			}
			catch(System.Exception __gen_e) 
			{
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.AdvTenRewardPopupUI constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Lua passes the object as the first argument of a colon call, and FastGetCSObj
            // fetches it.
            IxdeZo.UI.AdvTenRewardPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvTenRewardPopupUI)translator.FastGetCSObj(L, 1);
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
            IxdeZo.UI.AdvTenRewardPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvTenRewardPopupUI)translator.FastGetCSObj(L, 1);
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
            IxdeZo.UI.AdvTenRewardPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvTenRewardPopupUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // The explicit cast throws if slot 2 does not convert to a Hashtable; the
                    // catch reports that to Lua.
                    System.Collections.Hashtable values = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    // Slot 3 must convert to the window info type under the same rule.
                    FensaVel.UI.MMUIWindowInfo info = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    gen_to_be_invoked.OnWindowOpen( values, info );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                // Errors from argument conversion or from OnWindowOpen end up here and reach Lua
                // as one error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdvTenRewardPopupUI gen_to_be_invoked = (IxdeZo.UI.AdvTenRewardPopupUI)translator.FastGetCSObj(L, 1);
            try {
                {
                    // Takes no arguments beyond the receiver; any extra Lua arguments are ignored.
                    gen_to_be_invoked.InitEventListener(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
