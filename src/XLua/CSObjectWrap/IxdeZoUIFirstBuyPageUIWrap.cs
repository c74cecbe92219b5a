/*
 * Binds FirstBuyPageUI for Lua through XLua. Scripts can construct one with no arguments and call
 * its registered instance methods. __Register sets up both the instance method table and the class
 * table. Each method callback reads the page from stack slot 1, converts any arguments from the
 * following slots, forwards the call and pushes nothing back. Exceptions are caught per call and
 * raised as Lua errors carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIFirstBuyPageUIWrap 
    {
        public IxdeZoUIFirstBuyPageUIWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 4 matches the four RegisterFunc calls that follow and presizes the method table.
            // The zeros mean no metamethods, getters or setters.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.FirstBuyPageUI), L, translator, 0, 4, 0, 0,-1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", _m_Register);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUI", _m_RefreshUI);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.UI.FirstBuyPageUI), L, translator, null, null,
			    null, null, null);

            // The 1 counts the single class field, UnderlyingSystemType, registered on the next
            // line.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.FirstBuyPageUI), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.FirstBuyPageUI));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.FirstBuyPageUI), L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A stack height of 1 means the class was called with no arguments, the only
                // constructor form accepted. Anything else ends in the invalid-arguments error
                // below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.FirstBuyPageUI gen_ret = new IxdeZo.UI.FirstBuyPageUI();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.FirstBuyPageUI constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.FirstBuyPageUI gen_to_be_invoked = (IxdeZo.UI.FirstBuyPageUI)translator.FastGetCSObj(L, 1);
            try {
                
                    // The panel name is read from slot 2 with lua_tostring, so a Lua number there
                    // arrives as its text form.
                    string _panelName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( _panelName );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Obsolete(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.FirstBuyPageUI gen_to_be_invoked = (IxdeZo.UI.FirstBuyPageUI)translator.FastGetCSObj(L, 1);
            try {
                
                    // Only the receiver is read; the call is forwarded the same way as every other
                    // method.
                    gen_to_be_invoked.Obsolete(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EventHandler(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.FirstBuyPageUI gen_to_be_invoked = (IxdeZo.UI.FirstBuyPageUI)translator.FastGetCSObj(L, 1);
            try {
                
                    // The event name comes from slot 2 and the Hashtable from slot 3, so Lua must
                    // call page:EventHandler(name, tbl) in that order.
                    string _name = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.EventHandler( _name, _data );
                    
                    
                    
                    // Returning 0 leaves no results for Lua; whatever EventHandler changes stays
                    // on the C# side.
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RefreshUI(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.FirstBuyPageUI gen_to_be_invoked = (IxdeZo.UI.FirstBuyPageUI)translator.FastGetCSObj(L, 1);
            try {
                
                    // RefreshUI takes no arguments, so anything Lua passes after the receiver is
                    // ignored.
                    gen_to_be_invoked.RefreshUI(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                // Any exception thrown inside RefreshUI is reported to Lua as an error, with the
                // stack trace in its message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
}
