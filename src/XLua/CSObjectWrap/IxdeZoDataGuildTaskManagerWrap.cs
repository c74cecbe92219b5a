/*
 * Bridges Lua scripts to IxdeZo.Data.GuildTaskManager. __Register fills per-type tables that map
 * Lua member names to the static callbacks below, and __CreateInstance lets Lua construct a new
 * manager. Each callback finds the ObjectTranslator for its own Lua state and reads the manager
 * from stack slot 1 and any argument from slot 2 or 3. It then does one C# read, write or call and
 * pushes at most one result. The callbacks are private, so Lua reaches them only through the
 * delegates __Register stores.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using XLua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    using LuaDLL = XLua.LuaDLL.Lua;

    /// <summary>
    /// Generated xLua binding that exposes IxdeZo.Data.GuildTaskManager to Lua. Every callback
    /// returns how many values it left on the Lua stack for the caller, and turns any C# exception
    /// into a Lua error so that no managed exception crosses into the native Lua runtime.
    /// </summary>
    public class IxdeZoDataGuildTaskManagerWrap
    {
        /// <summary>
        /// Every callback below is static and takes the Lua state as its only parameter, so no
        /// instance of this wrapper is needed to serve Lua calls.
        /// </summary>
        public IxdeZoDataGuildTaskManagerWrap()
        {
        }

        /// <summary>
        /// Builds the manager only when lua_gettop reports exactly one value on the stack. A call
        /// that leaves two or more values, or none, skips the branch and falls through to the
        /// invalid-arguments error at the end.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // The translator is looked up from the pool by this call's own state pointer, so the
            // same static code serves any Lua state whose translator is in the pool.
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if (LuaDLL.lua_gettop(L) == 1)
                {
                    IxdeZo.Data.GuildTaskManager _gen_ret = new IxdeZo.Data.GuildTaskManager();
                    // Push hands the new C# object to Lua. Returning 1 tells Lua that exactly one
                    // result, the new manager, is on the stack.
                    fobjectTranslator.Push(L, _gen_ret);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // The message is built by string concatenation, which calls the exception's
                // ToString, so the Lua error text carries the exception type, message and stack
                // trace. Exceptions from the constructor or from Push both end up here.
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when the argument-count check fails, since the success path and the
            // catch both return earlier.
            return LuaDLL.luaL_error(L, "invalid arguments to IxdeZo.Data.GuildTaskManager constructor!");
        }

        /// <summary>
        /// Fills the instance tables first and then the class table. The counts passed to
        /// BeginObjectRegister match the registrations that follow: 0x11 is the 17 methods, then 15
        /// getters and 10 setters. Keep these numbers in step with the RegisterFunc calls when a
        /// member is added or removed.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            // The index in each RegisterFunc call picks one of the three tables set up here: -3
            // for methods, -2 for getters and -1 for setters, in the same order as the three
            // counts.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.GuildTaskManager), L, fobjectTranslator, 0, 0x11, 15, 10, -1);
            Utils.RegisterFunc(L, -3, "DataEventHandler", _m_DataEventHandler);
            Utils.RegisterFunc(L, -3, "HandlerRefreshTask", _m_HandlerRefreshTask);
            Utils.RegisterFunc(L, -3, "ResetGuildTask", _m_ResetGuildTask);
            Utils.RegisterFunc(L, -3, "GetTaskData", _m_GetTaskData);
            Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, -3, "FinishTask", _m_FinishTask);
            Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
            Utils.RegisterFunc(L, -3, "RefreshAllTask", _m_RefreshAllTask);
            Utils.RegisterFunc(L, -3, "AutoRefreshTask", _m_AutoRefreshTask);
            Utils.RegisterFunc(L, -3, "RefreshData", _m_RefreshData);
            Utils.RegisterFunc(L, -3, "Save", _m_Save);
            Utils.RegisterFunc(L, -3, "SaveTaskList", _m_SaveTaskList);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "LoadTaskList", _m_LoadTaskList);
            Utils.RegisterFunc(L, -3, "LoadServer", _m_LoadServer);
            Utils.RegisterFunc(L, -3, "LoadListFromServer", _m_LoadListFromServer);
            // Getters are keyed by the same Lua names as the setters further down. A name that has
            // a getter but no setter entry (GuildRefreshPrice, GuildDailyTimes and the three
            // donate counters) can be read but not assigned through this binding.
            Utils.RegisterFunc(L, -2, "MonsterKillNum", _g_get_MonsterKillNum);
            Utils.RegisterFunc(L, -2, "GuildBossChallengeTimes", _g_get_GuildBossChallengeTimes);
            Utils.RegisterFunc(L, -2, "BlueGeniusTimes", _g_get_BlueGeniusTimes);
            Utils.RegisterFunc(L, -2, "PurpleGeniusTimes", _g_get_PurpleGeniusTimes);
            Utils.RegisterFunc(L, -2, "GoldGeniusTimes", _g_get_GoldGeniusTimes);
            Utils.RegisterFunc(L, -2, "GoldDonateTimes", _g_get_GoldDonateTimes);
            Utils.RegisterFunc(L, -2, "DiamondDonateTimes", _g_get_DiamondDonateTimes);
            Utils.RegisterFunc(L, -2, "UltraDonateTimes", _g_get_UltraDonateTimes);
            Utils.RegisterFunc(L, -2, "FastFightTimes", _g_get_FastFightTimes);
            Utils.RegisterFunc(L, -2, "MeltenTimes", _g_get_MeltenTimes);
            Utils.RegisterFunc(L, -2, "GuildRefreshPrice", _g_get_GuildRefreshPrice);
            Utils.RegisterFunc(L, -2, "GuildDailyTimes", _g_get_GuildDailyTimes);
            Utils.RegisterFunc(L, -2, "GuildTaskKeys", _g_get_GuildTaskKeys);
            Utils.RegisterFunc(L, -2, "CurrentGuildTaskDic", _g_get_CurrentGuildTaskDic);
            Utils.RegisterFunc(L, -2, "FinishedGuildTaskList", _g_get_FinishedGuildTaskList);
            // Ten of the fifteen getters have a setter. The seven int setters read the new value
            // with xlua_tointeger. The three collection setters cast to one exact type each.
            Utils.RegisterFunc(L, -1, "MonsterKillNum", _s_set_MonsterKillNum);
            Utils.RegisterFunc(L, -1, "GuildBossChallengeTimes", _s_set_GuildBossChallengeTimes);
            Utils.RegisterFunc(L, -1, "BlueGeniusTimes", _s_set_BlueGeniusTimes);
            Utils.RegisterFunc(L, -1, "PurpleGeniusTimes", _s_set_PurpleGeniusTimes);
            Utils.RegisterFunc(L, -1, "GoldGeniusTimes", _s_set_GoldGeniusTimes);
            Utils.RegisterFunc(L, -1, "FastFightTimes", _s_set_FastFightTimes);
            Utils.RegisterFunc(L, -1, "MeltenTimes", _s_set_MeltenTimes);
            Utils.RegisterFunc(L, -1, "GuildTaskKeys", _s_set_GuildTaskKeys);
            Utils.RegisterFunc(L, -1, "CurrentGuildTaskDic", _s_set_CurrentGuildTaskDic);
            Utils.RegisterFunc(L, -1, "FinishedGuildTaskList", _s_set_FinishedGuildTaskList);
            // The null arguments pass no extra indexer, base-type or array handlers beyond the
            // tables filled above.
            Utils.EndObjectRegister(typeof(IxdeZo.Data.GuildTaskManager), L, fobjectTranslator, null, null, null, null, null);
            // Class-level registration makes __CreateInstance the creator for the type. The counts
            // 1, 0, 0 match the single class field registered on the next line and the absence of
            // static getters and setters.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.GuildTaskManager), L, new LuaCSFunction(IxdeZoDataGuildTaskManagerWrap.__CreateInstance), 1, 0, 0);
            // Stores the System.Type of the manager under the name UnderlyingSystemType in the
            // table at stack index -4, so Lua can read the managed type from the class.
            Utils.RegisterObject(L, fobjectTranslator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.GuildTaskManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.GuildTaskManager), L, fobjectTranslator);
        }

        /// <summary>
        /// Pattern shared by every _g_get_ callback. FastGetCSObj turns the Lua value in slot 1
        /// back into a C# object, and both the cast and the property read sit inside the try. A
        /// null there surfaces as a NullReferenceException and a non-manager object as an
        /// InvalidCastException; either one becomes a Lua error instead of escaping. On success one
        /// value is pushed and 1 is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_BlueGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                // The int property goes through xlua_pushinteger, so Lua receives a plain number
                // rather than a wrapped object.
                LuaDLL.xlua_pushinteger(L, obj.BlueGeniusTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Collection getters pass the dictionary to the translator's general Push instead of an
        /// integer push, so what Lua receives is whatever the translator produces for
        /// Dictionary&lt;int, GuildTaskInfo&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_CurrentGuildTaskDic(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                fobjectTranslator.Push(L, obj.CurrentGuildTaskDic);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// DiamondDonateTimes has a getter entry in __Register but no setter entry, so Lua can only
        /// read it through this binding.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_DiamondDonateTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.DiamondDonateTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// FastFightTimes is paired with _s_set_FastFightTimes, so Lua can both read and overwrite
        /// it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_FastFightTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.FastFightTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// The list pushed here has the same property as the one _s_set_FinishedGuildTaskList
        /// assigns, which expects List&lt;GuildTaskInfo&gt; exactly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_FinishedGuildTaskList(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                fobjectTranslator.Push(L, obj.FinishedGuildTaskList);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// GoldDonateTimes is read-only from Lua because __Register gives it no setter entry.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GoldDonateTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.GoldDonateTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// GoldGeniusTimes has a matching setter, _s_set_GoldGeniusTimes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GoldGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.GoldGeniusTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// GuildBossChallengeTimes has a matching setter, so Lua can change it as well as read it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GuildBossChallengeTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.GuildBossChallengeTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// GuildDailyTimes has no setter entry, so a Lua assignment to it does not reach any
        /// callback in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GuildDailyTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.GuildDailyTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// GuildRefreshPrice is exposed for reading only; this binding registers no setter for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GuildRefreshPrice(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.GuildRefreshPrice);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Goes through the translator's general Push like the other collection getters. The
        /// matching setter requires Org.BouncyCastle.Utilities.Collections.HashSet, not the
        /// System.Collections.Generic HashSet.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_GuildTaskKeys(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                fobjectTranslator.Push(L, obj.GuildTaskKeys);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// MeltenTimes is one of the read-write int members, with _s_set_MeltenTimes as its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_MeltenTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.MeltenTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// MonsterKillNum has a matching int setter, _s_set_MonsterKillNum.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_MonsterKillNum(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.MonsterKillNum);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// PurpleGeniusTimes has a matching int setter, _s_set_PurpleGeniusTimes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_PurpleGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.PurpleGeniusTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// UltraDonateTimes is read-only from Lua, like the other two donate counters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_UltraDonateTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                LuaDLL.xlua_pushinteger(L, obj.UltraDonateTimes);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// In the _m_ method wrappers, the self lookup and cast run before the try. So only
        /// exceptions from argument conversion or from the call itself reach the catch. A null self
        /// is still caught, because the NullReferenceException arises at the call inside the try.
        /// AutoRefreshTask is the only wrapped method whose result is pushed; its int is returned
        /// to Lua as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AutoRefreshTask(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                int _gen_ret = obj.AutoRefreshTask();
                LuaDLL.xlua_pushinteger(L, _gen_ret);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Expects self in slot 1, a string in slot 2 and a Hashtable in slot 3. GetObject converts
        /// slot 3 toward Hashtable and the cast checks the result. Nothing is pushed, so 0 is
        /// returned and Lua gets no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_DataEventHandler(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                string _ps = LuaDLL.lua_tostring(L, 2);
                Hashtable hashtable = (Hashtable)fobjectTranslator.GetObject(L, 3, typeof(Hashtable));
                obj.DataEventHandler(_ps, hashtable);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted toward GuildTaskInfo. If GetObject yields an object of another
        /// class, the cast throws and the catch turns it into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_FinishTask(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                IxdeZo.Data.GuildTaskInfo info;
                info = (IxdeZo.Data.GuildTaskInfo)fobjectTranslator.GetObject(L, 2, typeof(IxdeZo.Data.GuildTaskInfo));
                obj.FinishTask(info);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Takes the same argument as FinishTask, a GuildTaskInfo in slot 2. No value is pushed
        /// back, so Lua receives nothing from this call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_GetTaskData(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                IxdeZo.Data.GuildTaskInfo info;
                info = (IxdeZo.Data.GuildTaskInfo)fobjectTranslator.GetObject(L, 2, typeof(IxdeZo.Data.GuildTaskInfo));
                obj.GetTaskData(info);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// One of three wrappers that take a LitJson.JsonData in slot 2, alongside LoadServer and
        /// LoadListFromServer. The value must be something GetObject can return as a JsonData for
        /// the cast to succeed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_HandlerRefreshTask(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                LitJson.JsonData data;
                data = (LitJson.JsonData)fobjectTranslator.GetObject(L, 2, typeof(LitJson.JsonData));
                obj.HandlerRefreshTask(data);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Only slot 1 is read. The wrapper never checks lua_gettop, so extra Lua arguments are
        /// ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_InitEventListener(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.InitEventListener();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Takes no arguments beyond self and returns 0, so Lua gets no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_InitLocalData(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.InitLocalData();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Like the other no-argument wrappers, this reads only slot 1 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_InitNewHeroData(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.InitNewHeroData();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// No arguments beyond self. Any exception thrown by Load inside the try is reported to Lua
        /// with its full text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Load(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.Load();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Reads a JsonData from slot 2 in the same way as HandlerRefreshTask and returns no result
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_LoadListFromServer(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                LitJson.JsonData data;
                data = (LitJson.JsonData)fobjectTranslator.GetObject(L, 2, typeof(LitJson.JsonData));
                obj.LoadListFromServer(data);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same argument handling as LoadListFromServer: a JsonData in slot 2, with no value pushed
        /// back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_LoadServer(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                LitJson.JsonData data;
                data = (LitJson.JsonData)fobjectTranslator.GetObject(L, 2, typeof(LitJson.JsonData));
                obj.LoadServer(data);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Only self is read from the stack, and 0 results are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_LoadTaskList(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.LoadTaskList();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// No arguments beyond self; pushes no result to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_RefreshAllTask(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.RefreshAllTask();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Reads only slot 1 and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_RefreshData(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.RefreshData();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Only self is read; the call's effects are visible to Lua only through the manager's
        /// exposed properties and collections.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ResetGuildTask(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.ResetGuildTask();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// No arguments beyond self; pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Save(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.Save();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Reads only slot 1 and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_SaveTaskList(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
            try
            {
                obj.SaveTaskList();
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Pattern shared by every _s_set_ callback: slot 1 is the instance and slot 2 the new
        /// value. The int value is read with xlua_tointeger and assigned straight to the property,
        /// with no range check in this wrapper. 0 is returned because an assignment from Lua
        /// expects no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_BlueGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.BlueGeniusTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Replaces the whole dictionary on the manager with what GetObject returns for slot 2. The
        /// cast demands Dictionary&lt;int, GuildTaskInfo&gt;, so an object of any other dictionary
        /// type throws and becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_CurrentGuildTaskDic(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.CurrentGuildTaskDic = (Dictionary<int, IxdeZo.Data.GuildTaskInfo>)fobjectTranslator.GetObject(L, 2, typeof(Dictionary<int, IxdeZo.Data.GuildTaskInfo>));
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Writes the integer from slot 2 into FastFightTimes; the getter returns the same
        /// property.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_FastFightTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.FastFightTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Replaces the finished-task list with the object from slot 2. The cast requires
        /// List&lt;GuildTaskInfo&gt; exactly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_FinishedGuildTaskList(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.FinishedGuildTaskList = (List<IxdeZo.Data.GuildTaskInfo>)fobjectTranslator.GetObject(L, 2, typeof(List<IxdeZo.Data.GuildTaskInfo>));
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Assigns the integer in slot 2 to GoldGeniusTimes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_GoldGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.GoldGeniusTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Assigns the integer in slot 2 to GuildBossChallengeTimes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_GuildBossChallengeTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.GuildBossChallengeTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// The cast requires Org.BouncyCastle.Utilities.Collections.HashSet. An object of another
        /// set type, such as a System.Collections.Generic HashSet, fails the cast and is reported
        /// as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_GuildTaskKeys(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.GuildTaskKeys = (Org.BouncyCastle.Utilities.Collections.HashSet)fobjectTranslator.GetObject(L, 2, typeof(Org.BouncyCastle.Utilities.Collections.HashSet));
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Assigns the integer in slot 2 to MeltenTimes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_MeltenTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.MeltenTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Assigns the integer in slot 2 to MonsterKillNum.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_MonsterKillNum(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.MonsterKillNum = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Assigns the integer in slot 2 to PurpleGeniusTimes; this is the last of the ten setters
        /// registered in __Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_PurpleGeniusTimes(IntPtr L)
        {
            ObjectTranslator fobjectTranslator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.GuildTaskManager obj = (IxdeZo.Data.GuildTaskManager)fobjectTranslator.FastGetCSObj(L, 1);
                obj.PurpleGeniusTimes = LuaDLL.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
