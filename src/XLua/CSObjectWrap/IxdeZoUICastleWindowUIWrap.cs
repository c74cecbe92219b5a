/*
 * Lets Lua scripts create and drive IxdeZo.UI.CastleWindowUI objects through XLua. __Register must
 * run for a Lua state before scripts can reach any of these members; it fills the instance table
 * with nine method callbacks and the class table with a constructor and a Type entry. Each method
 * callback looks up the ObjectTranslator for the calling state and reads the receiver from stack
 * slot 1 and any arguments from the slots after it. It then forwards the call to the C# object and
 * turns any thrown exception into a Lua error that carries the exception text. No method hands a
 * value back, so each returns zero results to Lua.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Holds no state of its own; every callback finds its translator from the Lua state pointer it
    /// is given, so one set of static callbacks serves any number of Lua states.
    /// </summary>
    public class IxdeZoUICastleWindowUIWrap 
    {
        public IxdeZoUICastleWindowUIWrap()
        {
            
        }
        /// <summary>
        /// The two Begin/End pairs must each stay matched: the object pair builds what instances
        /// see through their metatable, the class pair builds the table scripts index to construct
        /// objects or reach static members.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four counts after the translator size the metamethod, method, getter and setter
            // tables; the 9 equals the nine method registrations below, so keep it in step when
            // methods are added or removed.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.CastleWindowUI), L, translator, 0, 9, 0, 0, -1);
            // Scripts reach these callbacks by name with a colon call such as
            // window:HandleNewLogicChange(key), which places the window in slot 1 and key in slot
            // 2.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HandleNewLogicChange", _m_HandleNewLogicChange);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", _m_Register);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadContent", _m_LoadContent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitialize", _m_OnInitialize);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDestroy", _m_OnDestroy);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWindowOpen", _m_OnWindowOpen);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshOfflineReward", _m_RefreshOfflineReward);
            
			// The null arguments leave the optional indexer and base-type hooks unset, so
			// instances expose only the members registered above.
			Utils.EndObjectRegister(typeof(IxdeZo.UI.CastleWindowUI), L, translator, null, null, 
			    null, null, null);

            // __CreateInstance becomes the constructor behind calling the class table; the 1 is
            // the single class field registered below, and the zeros mean there are no static
            // getters or setters.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.CastleWindowUI), L, __CreateInstance, 1, 0, 0);
			
			
            
            // Gives scripts the System.Type of CastleWindowUI from the class table, for calls that
            // need a Type value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.CastleWindowUI));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.CastleWindowUI), L, translator);
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method in ahead-of-time builds such
        /// as IL2CPP, where a managed method needs it to be used as a native callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Calling the class from Lua passes the class table itself as the only stack
                // value, so a count of exactly 1 means no constructor arguments; CastleWindowUI()
                // succeeds, while CastleWindowUI(x) gives a count of 2 and falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    IxdeZo.UI.CastleWindowUI gen_ret = new IxdeZo.UI.CastleWindowUI();
                    // The translator wraps the new object as userdata on the Lua stack, and the 1
                    // tells Lua that one result was pushed.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not come back normally; the return only
                // satisfies the C# signature. Concatenating the exception puts its type, message
                // and stack trace into the Lua error text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count check fails, so a wrong-arity call becomes a
            // Lua error rather than a silent nil.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.CastleWindowUI constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HandleNewLogicChange(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds the receiver of the colon call; FastGetCSObj returns the C# object the
            // translator tied to that userdata.
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 is the first script argument; lua_tostring turns a number there into
                    // its text form, so window:HandleNewLogicChange(5) passes "5".
                    string _keyName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.HandleNewLogicChange( _keyName );
                    
                    
                    
                    // Zero results: a script that reads a value from this call gets nil.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Same one-string shape as HandleNewLogicChange: the key comes from slot 2
                    // after the receiver.
                    string _keyName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( _keyName );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // No arguments are read, so any values a script passes after the receiver have
                    // no effect.
                    gen_to_be_invoked.Obsolete(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    string _keyName = LuaAPI.lua_tostring(L, 2);
                    // Two arguments follow the receiver: the key string in slot 2 and, in slot 3,
                    // a value the translator converts to a Hashtable, matching a call such as
                    // window:EventHandler(key, params).
                    System.Collections.Hashtable _parmList = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.EventHandler( _keyName, _parmList );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    gen_to_be_invoked.LoadContent(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInitialize(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    gen_to_be_invoked.OnInitialize(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDestroy(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnWindowOpen(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Arguments are read in declaration order, so scripts call
                    // window:OnWindowOpen(userData, windowInfo) with the Hashtable first and the
                    // window info second.
                    System.Collections.Hashtable _userData = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    FensaVel.UI.MMUIWindowInfo _windowData = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    gen_to_be_invoked.OnWindowOpen( _userData, _windowData );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshOfflineReward(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.CastleWindowUI gen_to_be_invoked = (IxdeZo.UI.CastleWindowUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Takes nothing besides the receiver; the wrapper only forwards the call and
                    // maps a thrown exception to a Lua error.
                    gen_to_be_invoked.RefreshOfflineReward(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
