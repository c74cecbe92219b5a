/*
 * Lets Lua scripts create IxdeZo.UI.DailyTaskPageUI objects and call RefreshUI and
 * RefreshDailyTask on them. __Register sets up the two method callbacks on the instance table,
 * then the constructor and Type entry on the class table. Neither method takes arguments; each
 * callback reads only the receiver from slot 1, forwards the call and turns any exception into a
 * Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoUIDailyTaskPageUIWrap 
    {
        public IxdeZoUIDailyTaskPageUIWrap()
        {
            
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 2 matches the two method registrations that follow.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.DailyTaskPageUI), L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUI", _m_RefreshUI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshDailyTask", _m_RefreshDailyTask);
            
			Utils.EndObjectRegister(typeof(IxdeZo.UI.DailyTaskPageUI), L, translator, null, null, 
			    null, null, null);

            // Makes __CreateInstance the constructor and reserves one class field for the Type
            // entry.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.DailyTaskPageUI), L, __CreateInstance, 1, 0, 0);
			
			
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.DailyTaskPageUI));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.DailyTaskPageUI), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Passes only when the class table is the sole stack value, that is, when the
                // constructor is called with no arguments.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    IxdeZo.UI.DailyTaskPageUI gen_ret = new IxdeZo.UI.DailyTaskPageUI();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any call with arguments ends here as a Lua error naming the constructor.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.DailyTaskPageUI constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshUI(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 is the page object from a colon call such as page:RefreshDailyTask().
            IxdeZo.UI.DailyTaskPageUI gen_to_be_invoked = (IxdeZo.UI.DailyTaskPageUI)translator.FastGetCSObj(L, 1);
            
            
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
        static int _m_RefreshDailyTask(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.DailyTaskPageUI gen_to_be_invoked = (IxdeZo.UI.DailyTaskPageUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Only the receiver is read; the callback forwards the call and pushes
                    // nothing.
                    gen_to_be_invoked.RefreshDailyTask(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Exceptions from RefreshDailyTask surface in Lua as an error whose text contains
                // the exception.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
