/*
 * Lets Lua scripts create IxdeZo.UI.ChestItemUI objects and call SetTaskInfo and Refresh on them.
 * __Register sets up both the instance and class tables for a Lua state. After that each callback
 * reads the receiver from slot 1, converts any argument, forwards the call, and turns a thrown
 * exception into a Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoUIChestItemUIWrap 
    {
        public IxdeZoUIChestItemUIWrap()
        {
            
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 2 matches the two method registrations below; the remaining zeros mean no
            // metamethods, getters or setters.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.ChestItemUI), L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTaskInfo", _m_SetTaskInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Refresh", _m_Refresh);
            
			Utils.EndObjectRegister(typeof(IxdeZo.UI.ChestItemUI), L, translator, null, null, 
			    null, null, null);

            // The class table gets __CreateInstance as its constructor and one slot for the Type
            // entry below.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.ChestItemUI), L, __CreateInstance, 1, 0, 0);
			
			
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.ChestItemUI));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.ChestItemUI), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Only the class table may be on the stack, so ChestItemUI() works and
                // ChestItemUI(x) fails.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    IxdeZo.UI.ChestItemUI gen_ret = new IxdeZo.UI.ChestItemUI();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The Lua error text carries the full exception, including its stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.ChestItemUI constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTaskInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj maps the userdata in slot 1 back to the ChestItemUI it wraps.
            IxdeZo.UI.ChestItemUI gen_to_be_invoked = (IxdeZo.UI.ChestItemUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 is converted by the translator to a ChestTaskInfo, so a script calls
                    // item:SetTaskInfo(info).
                    IxdeZo.Data.ChestTaskInfo _taskInfo = (IxdeZo.Data.ChestTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.ChestTaskInfo));
                    
                    gen_to_be_invoked.SetTaskInfo( _taskInfo );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Refresh(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.ChestItemUI gen_to_be_invoked = (IxdeZo.UI.ChestItemUI)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Refresh takes no arguments; only the receiver is read.
                    gen_to_be_invoked.Refresh(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
