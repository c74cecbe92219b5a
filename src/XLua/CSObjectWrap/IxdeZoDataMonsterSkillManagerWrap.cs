/*
 * Exposes IxdeZo.Data.MonsterSkillManager to Lua through xLua, with one method, one read-write
 * property and a constructor. __Register fills per-instance tables and a class table with static
 * callbacks. Each callback takes the instance from stack slot 1, reports C# exceptions as Lua
 * errors, and returns the number of values it pushed.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using System.Collections.Generic;


    public class IxdeZoDataMonsterSkillManagerWrap
    {
        public IxdeZoDataMonsterSkillManagerWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts are 0 metamethods, 1 method, 1 getter and 1 setter; offsets -3, -2 and -1
            // below pick the method, getter and setter tables.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.MonsterSkillManager), L, translator, 0, 1, 1, 1, -1);
            Utils.RegisterFunc(L, -3, "InitLocalData", (XLua.LuaDLL.lua_CSFunction)_m_InitLocalData);
            Utils.RegisterFunc(L, -2, "MSkillDic", (XLua.LuaDLL.lua_CSFunction)_g_get_MSkillDic);
            Utils.RegisterFunc(L, -1, "MSkillDic", (XLua.LuaDLL.lua_CSFunction)_s_set_MSkillDic);
            Utils.EndObjectRegister(typeof(IxdeZo.Data.MonsterSkillManager), L, translator, null, null, null, null, null);
            // The single class field is UnderlyingSystemType, placed on the class table at -4.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.MonsterSkillManager), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.MonsterSkillManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.MonsterSkillManager), L, translator);
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Only a call with no constructor arguments, leaving one value on the stack,
                // builds an instance; anything else reaches the invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    IxdeZo.Data.MonsterSkillManager result = new IxdeZo.Data.MonsterSkillManager();
                    translator.Push(L, result);
                    return 1;
                }
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.MonsterSkillManager constructor!");
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitLocalData(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.MonsterSkillManager self = (IxdeZo.Data.MonsterSkillManager)translator.FastGetCSObj(L, 1);
            try {
                self.InitLocalData();
                return 0;
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
        
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MSkillDic(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterSkillManager self = (IxdeZo.Data.MonsterSkillManager)translator.FastGetCSObj(L, 1);
                // The skill dictionary is pushed as a C# object, so Lua reads it as a wrapped
                // Dictionary and not a table.
                translator.Push(L, self.MSkillDic);
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }
        
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MSkillDic(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterSkillManager self = (IxdeZo.Data.MonsterSkillManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to a Dictionary keyed by int with MonsterSkillInfo values; a
                // value that cannot be converted or cast becomes a Lua error.
                self.MSkillDic = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.MonsterSkillInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.MonsterSkillInfo>));
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
        
    }
}
