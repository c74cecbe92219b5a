/*
 * Lets Lua scripts construct IxdeZo.UI.ChangeCodePageUI objects and call three of their methods.
 * __Register must be run for a Lua state first; it builds the instance table and the class table
 * that holds the constructor and Type entry. Each method callback finds the state's translator,
 * takes the receiver from stack slot 1, forwards the call and reports any C# exception as a Lua
 * error. Only Change reads an argument, a GameObject from slot 2.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoUIChangeCodePageUIWrap 
    {
        public IxdeZoUIChangeCodePageUIWrap()
        {
            
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 3 equals the three method registrations that follow; there are no metamethods,
            // getters or setters.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.ChangeCodePageUI), L, translator, 0, 3, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadContent", _m_LoadContent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUI", _m_RefreshUI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Change", _m_Change);
            
			Utils.EndObjectRegister(typeof(IxdeZo.UI.ChangeCodePageUI), L, translator, null, null, 
			    null, null, null);

            // Registers __CreateInstance as the constructor and reserves room for the one class
            // field added below.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.ChangeCodePageUI), L, __CreateInstance, 1, 0, 0);
			
			
            
            // Stores the System.Type of ChangeCodePageUI on the class table so scripts can fetch
            // it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.ChangeCodePageUI));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.ChangeCodePageUI), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A constructor call with no arguments leaves only the class table on the stack,
                // giving a count of 1; any extra argument lands on the invalid-arguments error
                // below.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    IxdeZo.UI.ChangeCodePageUI gen_ret = new IxdeZo.UI.ChangeCodePageUI();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises the error itself, so this return is never used as a count.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.ChangeCodePageUI constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadContent(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The receiver comes from slot 1, which is where a colon call such as page:RefreshUI()
            // puts the object.
            IxdeZo.UI.ChangeCodePageUI gen_to_be_invoked = (IxdeZo.UI.ChangeCodePageUI)translator.FastGetCSObj(L, 1);
            
            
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
        static int _m_RefreshUI(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.ChangeCodePageUI gen_to_be_invoked = (IxdeZo.UI.ChangeCodePageUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    gen_to_be_invoked.RefreshUI(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Change(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.ChangeCodePageUI gen_to_be_invoked = (IxdeZo.UI.ChangeCodePageUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // The translator converts the value in slot 2 to a GameObject before Change is
                    // called with it.
                    UnityEngine.GameObject _obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    gen_to_be_invoked.Change( _obj );
                    
                    
                    
                    // Nothing is pushed, so the call yields no results to Lua.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
