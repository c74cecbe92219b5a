/*
 * Lets Lua scripts create IxdeZo.UI.DailyTaskItem objects and call SetThisDailyTaskInfo and
 * RefreshUI on them. __Register prepares the instance table with those two callbacks, and the
 * class table with a no-argument constructor and the Type entry. Each callback resolves the
 * translator for the calling state, takes the receiver from slot 1, forwards the call, and reports
 * exceptions as Lua errors.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoUIDailyTaskItemWrap 
    {
        public IxdeZoUIDailyTaskItemWrap()
        {
            
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 2 is the count of methods registered below, with no metamethods or accessors.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.DailyTaskItem), L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetThisDailyTaskInfo", _m_SetThisDailyTaskInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUI", _m_RefreshUI);
            
			Utils.EndObjectRegister(typeof(IxdeZo.UI.DailyTaskItem), L, translator, null, null, 
			    null, null, null);

            // Adds the constructor and room for the single UnderlyingSystemType field.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.DailyTaskItem), L, __CreateInstance, 1, 0, 0);
			
			
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.DailyTaskItem));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.DailyTaskItem), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Construction takes no arguments: only the class table may be on the stack.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    IxdeZo.UI.DailyTaskItem gen_ret = new IxdeZo.UI.DailyTaskItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.DailyTaskItem constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetThisDailyTaskInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The userdata in slot 1 is mapped back to the DailyTaskItem that receives the call.
            IxdeZo.UI.DailyTaskItem gen_to_be_invoked = (IxdeZo.UI.DailyTaskItem)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 holds the task data, converted by the translator to DailyTaskInfo, as
                    // in item:SetThisDailyTaskInfo(info).
                    IxdeZo.Data.DailyTaskInfo _dailyTaskData = (IxdeZo.Data.DailyTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.DailyTaskInfo));
                    
                    gen_to_be_invoked.SetThisDailyTaskInfo( _dailyTaskData );
                    
                    
                    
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
            IxdeZo.UI.DailyTaskItem gen_to_be_invoked = (IxdeZo.UI.DailyTaskItem)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // No arguments are read; the call is forwarded as is.
                    gen_to_be_invoked.RefreshUI(  );
                    
                    
                    
                    // No values are pushed back to the script.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
