/*
 * Exposes IxdeZo.Data.MonsterManager to Lua through xLua. __Register builds per-instance tables of
 * methods, getters and setters, plus a class table that holds a constructor; every other member is
 * a static callback that Lua reaches through those tables. Each callback finds the
 * ObjectTranslator for the Lua state, takes the C# instance from stack slot 1, calls or reads the
 * matching member, pushes any result and returns how many values it pushed. A C# exception is
 * never let out of a callback; it is turned into a Lua error whose message carries the exception
 * text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using System.Collections.Generic;


    public class IxdeZoDataMonsterManagerWrap
    {
        public IxdeZoDataMonsterManagerWrap() {
        }
        /// <summary>
        /// Builds the instance tables first, then the class table. The four counts given to
        /// BeginObjectRegister are 0 metamethods, 4 methods, 3 getters and 3 setters, and they
        /// match the registrations below.
        /// </summary>
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.MonsterManager), L, translator, 0, 4, 3, 3, -1);
            // The negative index picks the table a callback goes into: -3 holds methods, -2 holds
            // getters and -1 holds setters.
            Utils.RegisterFunc(L, -3, "InitLocalData", (XLua.LuaDLL.lua_CSFunction)_m_InitLocalData);
            Utils.RegisterFunc(L, -3, "GetMonsterCopyByID", (XLua.LuaDLL.lua_CSFunction)_m_GetMonsterCopyByID);
            Utils.RegisterFunc(L, -3, "GetSecretMonsterCopyByID", (XLua.LuaDLL.lua_CSFunction)_m_GetSecretMonsterCopyByID);
            Utils.RegisterFunc(L, -3, "GetGroupIndex", (XLua.LuaDLL.lua_CSFunction)_m_GetGroupIndex);
            // The three properties are registered twice under the same names, once as getters and
            // once as setters, so Lua can both read and assign them.
            Utils.RegisterFunc(L, -2, "MonsterList", (XLua.LuaDLL.lua_CSFunction)_g_get_MonsterList);
            Utils.RegisterFunc(L, -2, "MeleeGroup", (XLua.LuaDLL.lua_CSFunction)_g_get_MeleeGroup);
            Utils.RegisterFunc(L, -2, "ShootGroup", (XLua.LuaDLL.lua_CSFunction)_g_get_ShootGroup);
            Utils.RegisterFunc(L, -1, "MonsterList", (XLua.LuaDLL.lua_CSFunction)_s_set_MonsterList);
            Utils.RegisterFunc(L, -1, "MeleeGroup", (XLua.LuaDLL.lua_CSFunction)_s_set_MeleeGroup);
            Utils.RegisterFunc(L, -1, "ShootGroup", (XLua.LuaDLL.lua_CSFunction)_s_set_ShootGroup);
            Utils.EndObjectRegister(typeof(IxdeZo.Data.MonsterManager), L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor; the count of 1 class field matches the
            // single RegisterObject call that follows.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.MonsterManager), L, __CreateInstance, 1, 0, 0);
            // Index -4 is the class table, so UnderlyingSystemType is read from the class itself
            // and not from an instance.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.MonsterManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.MonsterManager), L, translator);
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    IxdeZo.Data.MonsterManager result = new IxdeZo.Data.MonsterManager();
                    translator.Push(L, result);
                    return 1;
                }
            } catch (System.Exception exception) {
                // luaL_error raises the error inside Lua; its return value only satisfies the
                // callback signature.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.MonsterManager constructor!");
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitLocalData(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
            try {
                self.InitLocalData();
                return 0;
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetMonsterCopyByID(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // Slot 2 is the first Lua argument after the instance, and it is read directly
                    // as an integer before being passed on.
                    int id = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                    IxdeZo.Data.MonsterInfo monster = self.GetMonsterCopyByID( id );
                    // The MonsterInfo goes back through the translator as a C# object, so Lua sees
                    // it as a wrapped instance and not as a table.
                    translator.Push(L, monster);
                    
                    
                    return 1;
                }
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSecretMonsterCopyByID(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    int id = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                    // Same shape as GetMonsterCopyByID, only calling the secret lookup; whatever
                    // it returns is pushed as the single result.
                    IxdeZo.Data.MonsterInfo monster = self.GetSecretMonsterCopyByID( id );
                    translator.Push(L, monster);
                    
                    
                    return 1;
                }
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetGroupIndex(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
            try {
                
                
                {
                    
                    // Takes no Lua arguments beyond the instance in slot 1.
                    int groupIndex = self.GetGroupIndex(  );
                    // An int is pushed as a native Lua integer, not through the translator, so Lua
                    // gets a plain number.
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, groupIndex);
                    
                    
                    return 1;
                }
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
        
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MonsterList(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.MonsterList);
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MeleeGroup(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                // MeleeGroup is a List of string arrays and is pushed through the translator like
                // any other C# object.
                translator.Push(L, self.MeleeGroup);
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ShootGroup(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.ShootGroup);
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }
        
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MonsterList(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                // GetObject converts the Lua value to the list type and the cast makes it typed;
                // any failure there is caught and becomes a Lua error.
                self.MonsterList = (System.Collections.Generic.List<IxdeZo.Data.MonsterInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.MonsterInfo>));
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MeleeGroup(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                // MeleeGroup and ShootGroup share the type List of string arrays, so their setters
                // differ only in the property they assign.
                self.MeleeGroup = (System.Collections.Generic.List<string[]>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string[]>));
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ShootGroup(System.IntPtr L) {
            XLua.ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.MonsterManager self = (IxdeZo.Data.MonsterManager)translator.FastGetCSObj(L, 1);
                self.ShootGroup = (System.Collections.Generic.List<string[]>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string[]>));
            } catch (System.Exception exception) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
        
    }
}
