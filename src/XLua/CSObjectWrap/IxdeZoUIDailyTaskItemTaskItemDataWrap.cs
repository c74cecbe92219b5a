/*
 * Lets Lua scripts build IxdeZo.UI.DailyTaskItem.TaskItemData objects and read or write their
 * DailyTaskData member. Unlike the other wrappers it registers no methods, only one getter and one
 * setter. Its constructor requires exactly one DailyTaskInfo argument. Both accessors take the
 * object from slot 1, and the setter takes the new value from slot 2.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoUIDailyTaskItemTaskItemDataWrap 
    {
        public IxdeZoUIDailyTaskItemTaskItemDataWrap()
        {
            
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts are zero metamethods, zero methods, one getter and one setter, matching
            // the two registrations below.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.DailyTaskItem.TaskItemData), L, translator, 0, 0, 1, 1, -1);
            // Getter and setter share the name DailyTaskData, so a script reads it with
            // data.DailyTaskData and assigns it with data.DailyTaskData = info.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DailyTaskData", _g_get_DailyTaskData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DailyTaskData", _s_set_DailyTaskData);
            
			Utils.EndObjectRegister(typeof(IxdeZo.UI.DailyTaskItem.TaskItemData), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.UI.DailyTaskItem.TaskItemData), L, __CreateInstance, 1, 0, 0);
			
			
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.DailyTaskItem.TaskItemData));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.UI.DailyTaskItem.TaskItemData), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A valid call leaves two values: the class table and the argument. Assignable
                // first checks that slot 2 can become a DailyTaskInfo, so TaskItemData(info) is
                // built while TaskItemData() or TaskItemData("x") reaches the invalid-arguments
                // error instead.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<IxdeZo.Data.DailyTaskInfo>(L, 2))
                {
                    IxdeZo.Data.DailyTaskInfo _dailyTaskData = (IxdeZo.Data.DailyTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.DailyTaskInfo));
                    
                    IxdeZo.UI.DailyTaskItem.TaskItemData gen_ret = new IxdeZo.UI.DailyTaskItem.TaskItemData(_dailyTaskData);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Covers every call that fails the count or type check above.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.DailyTaskItem.TaskItemData constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DailyTaskData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.DailyTaskItem.TaskItemData gen_to_be_invoked = (IxdeZo.UI.DailyTaskItem.TaskItemData)translator.FastGetCSObj(L, 1);
                // The property value is pushed through the translator, and the return of 1 after
                // the try tells Lua one value is on the stack.
                translator.Push(L, gen_to_be_invoked.DailyTaskData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DailyTaskData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.UI.DailyTaskItem.TaskItemData gen_to_be_invoked = (IxdeZo.UI.DailyTaskItem.TaskItemData)translator.FastGetCSObj(L, 1);
                // The setter receives the object in slot 1 and the assigned value in slot 2; it
                // converts that value to DailyTaskInfo before storing it.
                gen_to_be_invoked.DailyTaskData = (IxdeZo.Data.DailyTaskInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.DailyTaskInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // An assignment produces no result, so nothing is pushed and the count is 0.
            return 0;
        }
        
		
		
		
		
    }
}
