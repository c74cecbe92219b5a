/*
 * Lets Lua scripts construct a DragonWishPopup with no arguments and call its lifecycle-style
 * instance methods through XLua. __Register fills the instance method table and sets up a class
 * table whose constructor is __CreateInstance. Each method callback takes the popup from stack
 * slot 1, reads any further arguments from the following slots, forwards the call and returns no
 * values to Lua. A C# exception is caught per call and raised as a Lua error instead of
 * propagating out of the callback.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIDragonWishPopupWrap 
    {
        public IxdeZoUIDragonWishPopupWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 3 presizes the method table for the three RegisterFunc calls that follow. The
            // zeros mean no metamethods, getters or setters are added for this type here.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.DragonWishPopup), L, translator, 0, 3, 0, 0,-1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitialize", _m_OnInitialize);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadContent", _m_LoadContent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWindowOpen", _m_OnWindowOpen);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.UI.DragonWishPopup), L, translator, null, null,
			    null, null, null);

            // The 1 counts the single class field, UnderlyingSystemType, registered on the next
            // line.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.DragonWishPopup), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.DragonWishPopup));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.DragonWishPopup), L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A popup is built only by a bare call, where the class table is the sole stack
                // value. Passing any argument reaches the invalid-arguments error at the end.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.DragonWishPopup gen_ret = new IxdeZo.UI.DragonWishPopup();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's ToString, stack trace included, becomes the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.DragonWishPopup constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInitialize(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The popup comes from slot 1, the receiver of a colon call such as
			// popup:OnInitialize().
			IxdeZo.UI.DragonWishPopup gen_to_be_invoked = (IxdeZo.UI.DragonWishPopup)translator.FastGetCSObj(L, 1);
            try {
                
                    gen_to_be_invoked.OnInitialize(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoadContent(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.DragonWishPopup gen_to_be_invoked = (IxdeZo.UI.DragonWishPopup)translator.FastGetCSObj(L, 1);
            try {
                
                    // Like OnInitialize, only the receiver is read. Any ordering between the two
                    // calls is left to DragonWishPopup itself.
                    gen_to_be_invoked.LoadContent(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnWindowOpen(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.DragonWishPopup gen_to_be_invoked = (IxdeZo.UI.DragonWishPopup)translator.FastGetCSObj(L, 1);
            try {
                
                    // The translator converts the slot-2 value, such as a Lua table, into the
                    // Hashtable handed to OnWindowOpen as its info.
                    System.Collections.Hashtable _info = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    // Slot 3 must hold something the translator can turn into an MMUIWindowInfo.
                    // Both values go straight to OnWindowOpen in this order, info first.
                    FensaVel.UI.MMUIWindowInfo _windowInfo = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, 3, typeof(FensaVel.UI.MMUIWindowInfo));
                    
                    gen_to_be_invoked.OnWindowOpen( _info, _windowInfo );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
}
