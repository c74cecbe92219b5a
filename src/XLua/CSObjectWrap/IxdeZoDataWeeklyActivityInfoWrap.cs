/*
 * Exposes IxdeZo.Data.WeeklyActivityInfo to Lua through xLua. __Register builds an object
 * metatable with six instance methods, ten property getters and three property setters, then a
 * class table whose call creates an instance from a WeeklyActivityData. Each callback looks up the
 * ObjectTranslator bound to the Lua state and reads the receiver from stack slot 1 and arguments
 * from later slots. It then calls the C# member and returns how many values it pushed. Exceptions
 * inside the try blocks become Lua errors prefixed with "c# exception:" instead of escaping into
 * native code.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static Lua callbacks and registration steps for WeeklyActivityInfo. The only state they
    /// share is the translator, which each one fetches again from L.
    /// </summary>
    public class IxdeZoDataWeeklyActivityInfoWrap
    {
        public IxdeZoDataWeeklyActivityInfoWrap()
        {
        }

        /// <summary>
        /// Object members are registered before BeginClassRegister opens the class table. Each
        /// Begin call must be matched by its End call in this order, because the Register calls in
        /// between index the tables the Begin call left on the Lua stack. __CreateInstance becomes
        /// the class table's call handler. The 1, 0, 0 reserve one class field (the
        /// UnderlyingSystemType set in level2) and no static getters or setters.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            System.Type type = typeof(IxdeZo.Data.WeeklyActivityInfo);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            level0(L, type, translator);
            XLua.LuaDLL.lua_CSFunction initer;
            initer = __CreateInstance;
            Utils.BeginClassRegister(type, L, initer, 1, 0, 0);
            level2(L, type, translator);
            level3(L, type, translator);
        }

        private static void level0(System.IntPtr L, System.Type type, ObjectTranslator translator)
        {
            // The counts are size hints: 0 metamethods, 6 methods, 10 getters and 3 setters,
            // matching the Register calls below. Adding or removing a member means updating the
            // matching number.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 10, 3, -1);
            XLua.LuaDLL.lua_CSFunction getter;
            getter = _m_FinishTask;
            // Index -3 is the method table pushed by BeginObjectRegister, so Lua code calls
            // info:FinishTask() with the object in slot 1.
            Utils.RegisterFunc(L, -3, "FinishTask", getter);
            XLua.LuaDLL.lua_CSFunction getter1;
            getter1 = _m_GetCopy;
            Utils.RegisterFunc(L, -3, "GetCopy", getter1);
            XLua.LuaDLL.lua_CSFunction getter2;
            getter2 = _m_GetData;
            Utils.RegisterFunc(L, -3, "GetData", getter2);
            XLua.LuaDLL.lua_CSFunction getter3;
            getter3 = _m_GetSaveData;
            Utils.RegisterFunc(L, -3, "GetSaveData", getter3);
            XLua.LuaDLL.lua_CSFunction getter4;
            getter4 = _m_AddWeeklyTaskInfo;
            Utils.RegisterFunc(L, -3, "AddWeeklyTaskInfo", getter4);
            XLua.LuaDLL.lua_CSFunction getter5;
            getter5 = _m_LoadData;
            Utils.RegisterFunc(L, -3, "LoadData", getter5);
            XLua.LuaDLL.lua_CSFunction getter6;
            getter6 = _g_get_TaskSource;
            // Index -2 is the getter table; reading info.TaskSource in Lua runs this callback
            // instead of a method call.
            Utils.RegisterFunc(L, -2, "TaskSource", getter6);
            XLua.LuaDLL.lua_CSFunction getter7;
            getter7 = _g_get_CurrentLevel;
            Utils.RegisterFunc(L, -2, "CurrentLevel", getter7);
            XLua.LuaDLL.lua_CSFunction getter8;
            getter8 = _g_get_TargetValue;
            Utils.RegisterFunc(L, -2, "TargetValue", getter8);
            XLua.LuaDLL.lua_CSFunction getter9;
            getter9 = _g_get_TaskDescribe;
            Utils.RegisterFunc(L, -2, "TaskDescribe", getter9);
            XLua.LuaDLL.lua_CSFunction getter10;
            getter10 = _g_get_IsCompleted;
            Utils.RegisterFunc(L, -2, "IsCompleted", getter10);
            XLua.LuaDLL.lua_CSFunction getter11;
            getter11 = _g_get_RewardList;
            Utils.RegisterFunc(L, -2, "RewardList", getter11);
            XLua.LuaDLL.lua_CSFunction getter12;
            getter12 = _g_get_MaxLevel;
            Utils.RegisterFunc(L, -2, "MaxLevel", getter12);
            XLua.LuaDLL.lua_CSFunction getter13;
            getter13 = _g_get_TargetValueDic;
            Utils.RegisterFunc(L, -2, "TargetValueDic", getter13);
            XLua.LuaDLL.lua_CSFunction getter14;
            getter14 = _g_get_RewardDic;
            Utils.RegisterFunc(L, -2, "RewardDic", getter14);
            XLua.LuaDLL.lua_CSFunction getter15;
            getter15 = _g_get_DescribeDic;
            Utils.RegisterFunc(L, -2, "DescribeDic", getter15);
            XLua.LuaDLL.lua_CSFunction getter16;
            getter16 = _s_set_TargetValueDic;
            // Index -1 is the setter table. The same name can sit in both the getter and setter
            // tables because reads and assignments look in different tables; only these three
            // properties can be assigned from Lua.
            Utils.RegisterFunc(L, -1, "TargetValueDic", getter16);
            XLua.LuaDLL.lua_CSFunction getter17;
            getter17 = _s_set_RewardDic;
            Utils.RegisterFunc(L, -1, "RewardDic", getter17);
            XLua.LuaDLL.lua_CSFunction getter18;
            getter18 = _s_set_DescribeDic;
            Utils.RegisterFunc(L, -1, "DescribeDic", getter18);
            // The null arguments add no custom indexers or base-type handlers, so named lookups go
            // through the three tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
        }

        private static void level2(System.IntPtr L, System.Type type, ObjectTranslator translator)
        {
            // Index -4 is the class table pushed by BeginClassRegister; this stores the
            // System.Type there as its single reserved class field.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", type);
        }

        private static void level3(System.IntPtr L, System.Type type, ObjectTranslator translator)
        {
            // Closes the class registration. It must come after level2 so the UnderlyingSystemType
            // field is written while the class tables are still on the stack.
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // When Lua calls the class table, slot 1 holds the class table itself, so
                // WeeklyActivityInfo(data) gives a count of 2 with the data in slot 2.
                int count = LuaAPI.lua_gettop(L);
                // Any other count, or a slot-2 value not assignable to WeeklyActivityData, skips
                // this branch. For example, WeeklyActivityInfo() has count 1 and ends at the
                // invalid-arguments error below.
                if (count == 2 && translator.Assignable<IxdeZo.Data.WeeklyActivityData>(L, 2))
                {
                    IxdeZo.Data.WeeklyActivityData data = (IxdeZo.Data.WeeklyActivityData)translator.GetObject(L, 2, typeof(IxdeZo.Data.WeeklyActivityData));
                    IxdeZo.Data.WeeklyActivityInfo result = new IxdeZo.Data.WeeklyActivityInfo(data);
                    // The new instance is pushed as the single return value, so the function
                    // returns 1.
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // This catches exceptions from argument conversion or from the WeeklyActivityInfo
                // constructor itself.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when no constructor overload matched; luaL_error raises the Lua error,
            // so this return value is not used as a result count.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.WeeklyActivityInfo constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FinishTask(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The receiver is fetched before the try, so only failures inside the try are reported
            // with the c# exception prefix.
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                obj.FinishTask();
                // FinishTask returns nothing, so no Lua values are pushed.
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCopy(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                // The copy is pushed as a new Lua reference, distinct from the receiver in slot 1.
                IxdeZo.Data.WeeklyActivityInfo result = obj.GetCopy();
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                // Slot 2 is converted with typeof(object), so any Lua value is accepted as data.
                // Slot 3 is read with lua_tostring, which also turns a Lua number into its string
                // form.
                object data = translator.GetObject(L, 2, typeof(object));
                string text;
                text = LuaAPI.lua_tostring(L, 3);
                // GetData returns nothing to Lua; its effects stay on the C# object.
                obj.GetData(data, text);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSaveData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                // The returned WeeklyTaskSaveData has the type that LoadData takes, so Lua can
                // hold this value and pass it back to LoadData later.
                IxdeZo.Data.WeeklyTaskSaveData result = obj.GetSaveData();
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddWeeklyTaskInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                // The cast runs inside the try, so a slot-2 value that does not convert to
                // WeeklyActivityData raises a Lua error rather than crashing the host.
                IxdeZo.Data.WeeklyActivityData data = (IxdeZo.Data.WeeklyActivityData)translator.GetObject(L, 2, typeof(IxdeZo.Data.WeeklyActivityData));
                obj.AddWeeklyTaskInfo(data);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LoadData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
            try
            {
                // Slot 2 must hold a WeeklyTaskSaveData, such as one returned by GetSaveData. A
                // conversion failure here is reported as a Lua error.
                IxdeZo.Data.WeeklyTaskSaveData data = (IxdeZo.Data.WeeklyTaskSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.WeeklyTaskSaveData));
                obj.LoadData(data);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TaskSource(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // Unlike the method callbacks, getters fetch the receiver inside the try, so a
                // failed lookup is also reported as a Lua error.
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // The string is pushed directly as a Lua string and not wrapped as a C# object.
                LuaAPI.lua_pushstring(L, obj.TaskSource);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CurrentLevel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // Push chooses how to represent CurrentLevel in Lua from its runtime type.
                translator.Push(L, obj.CurrentLevel);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TargetValue(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // TargetValue goes through the same type-driven Push as CurrentLevel.
                translator.Push(L, obj.TargetValue);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TaskDescribe(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, obj.TaskDescribe);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsCompleted(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // The value becomes a native Lua boolean, so Lua can test it with plain if
                // statements.
                LuaAPI.lua_pushboolean(L, obj.IsCompleted);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RewardList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // RewardList goes through the translator's generic Push, which picks its Lua form
                // from the object's type.
                translator.Push(L, obj.RewardList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxLevel(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger takes an int, so MaxLevel reaches Lua as a plain integer.
                LuaAPI.xlua_pushinteger(L, obj.MaxLevel);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TargetValueDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // The dictionary is pushed as a C# object reference that Lua indexes through xLua,
                // not as a Lua table.
                translator.Push(L, obj.TargetValueDic);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RewardDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // RewardDic maps an int key to a list of CommonRewardData and is pushed the same
                // way as TargetValueDic.
                translator.Push(L, obj.RewardDic);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DescribeDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // DescribeDic maps int keys to strings and is pushed the same way as the other
                // dictionaries.
                translator.Push(L, obj.DescribeDic);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TargetValueDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // The new value comes from slot 2 and must convert to Dictionary<int, int>. The
                // whole dictionary is replaced rather than merged with the old one.
                obj.TargetValueDic = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Setters push nothing back, so they return 0.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RewardDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // The new value from slot 2 must convert to the full nested type, with int keys
                // and List<CommonRewardData> values, for the cast to succeed.
                obj.RewardDic = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DescribeDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.WeeklyActivityInfo obj = (IxdeZo.Data.WeeklyActivityInfo)translator.FastGetCSObj(L, 1);
                // This replaces the whole DescribeDic with the slot-2 value converted to
                // Dictionary<int, string>; a conversion error is reported as a Lua error.
                obj.DescribeDic = (System.Collections.Generic.Dictionary<int, string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, string>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
