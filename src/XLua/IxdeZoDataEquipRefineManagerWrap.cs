/*
 * Exposes IxdeZo.Data.EquipRefineManager to Lua through xLua. __Register fills an instance method
 * table, a getter table and a setter table, and builds a class table whose constructor is
 * __CreateInstance. Each handler is a Lua C function: it takes the target object from stack slot
 * 1, reads any argument from slot 2, calls the matching C# member and pushes the result. The
 * handlers share no state apart from the ObjectTranslator looked up for the calling Lua state.
 * Every C# exception is turned into a Lua error, and __Register must run before Lua code can reach
 * these members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    using Object = UnityEngine.Object;

    namespace CSObjectWrap
    {
        public class IxdeZoDataEquipRefineManagerWrap
        {
            /// <summary>
            /// Pairs an object registration (instance members) with a class registration
            /// (constructor and type object). Each Begin call is closed by its End call in this
            /// order because both work on tables left on the Lua stack.
            /// </summary>
            public static void __Register(System.IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The counts 0, 4, 3, 3 are metamethods, methods, getters and setters, and they
                // match the four, three and three RegisterFunc calls below, so adding or removing
                // a member means changing both places.
                Utils.BeginObjectRegister(typeof(IxdeZo.Data.EquipRefineManager), L, translator, 0, 4, 3, 3, -1);
                // Offset -3 is the table that receives instance methods, so Lua reaches these
                // through colon calls on an EquipRefineManager object.
                Utils.RegisterFunc(L, -3, "SetRefineTableToUseBasedOnCurHero", _m_SetRefineTableToUseBasedOnCurHero);
                Utils.RegisterFunc(L, -3, "GetTableBasedOnHeroType", _m_GetTableBasedOnHeroType);
                Utils.RegisterFunc(L, -3, "GetReachedRefineNum", _m_GetReachedRefineNum);
                Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
                // Offset -2 is the getter table and -1 the setter table, so each of the three
                // dictionary properties is registered once in each and is both readable and
                // assignable from Lua.
                Utils.RegisterFunc(L, -2, "RefineAttriDic", _g_get_RefineAttriDic);
                Utils.RegisterFunc(L, -2, "RefineGoldCostDic", _g_get_RefineGoldCostDic);
                Utils.RegisterFunc(L, -2, "RefineRankUpDic", _g_get_RefineRankUpDic);
                Utils.RegisterFunc(L, -1, "RefineAttriDic", _s_set_RefineAttriDic);
                Utils.RegisterFunc(L, -1, "RefineGoldCostDic", _s_set_RefineGoldCostDic);
                Utils.RegisterFunc(L, -1, "RefineRankUpDic", _s_set_RefineRankUpDic);

                Utils.EndObjectRegister(typeof(IxdeZo.Data.EquipRefineManager), L, translator, null, null,
                    null, null, null);

                // The class table gets __CreateInstance as its constructor, one class field
                // (filled by the RegisterObject call below) and no static getters or setters.
                Utils.BeginClassRegister(typeof(IxdeZo.Data.EquipRefineManager), L, __CreateInstance, 1, 0, 0);
                // Offset -4 is the class table here, so Lua code can read the System.Type of the
                // wrapped class as UnderlyingSystemType.
                Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.EquipRefineManager));
                Utils.EndClassRegister(typeof(IxdeZo.Data.EquipRefineManager), L, translator);
            }

            /// <summary>
            /// The attribute marks the static method as a callback invoked from native code, which
            /// AOT builds such as IL2CPP need for functions handed to Lua.
            /// </summary>
            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int __CreateInstance(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    // When Lua calls the class table, the table itself sits in slot 1, so a top of
                    // exactly 1 means no arguments: Manager() gives top 1 and builds an instance,
                    // while Manager(5) gives top 2 and falls through to the invalid-arguments
                    // error.
                    if (LuaDLL.Lua.lua_gettop(L) == 1)
                    {

                        IxdeZo.Data.EquipRefineManager gen_ret = new IxdeZo.Data.EquipRefineManager();
                        // The return value tells Lua how many results were pushed; here it is the
                        // single new object.
                        translator.Push(L, gen_ret);
                        return 1;
                    }

                }
                catch (System.Exception gen_e)
                {
                    // luaL_error raises a Lua error and does not return normally, so the return
                    // only satisfies the C# signature; the message carries the exception text
                    // after the prefix.
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }

                // Reached only when the argument count does not match the single parameterless
                // form.
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.EquipRefineManager constructor!");
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_SetRefineTableToUseBasedOnCurHero(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver of a colon call: mgr:GetReachedRefineNum(3) puts mgr
                // in slot 1 and 3 in slot 2.
                IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                try
                {
                    IxdeZo.Data.HeroType _heroType;
                    // The HeroType value is converted from slot 2 by the translator rather than
                    // read as a raw integer.
                    translator.Get(L, 2, out _heroType);

                    Dictionary<IxdeZo.Data.RefineKey, IxdeZo.Data.SLAttribute> gen_ret = gen_to_be_invoked.SetRefineTableToUseBasedOnCurHero(_heroType);
                    // The returned dictionary is pushed through the translator's general Push as
                    // the call's one result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_GetTableBasedOnHeroType(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                try
                {
                    IxdeZo.Data.HeroType _heroType;
                    translator.Get(L, 2, out _heroType);

                    // This method hands nothing back to Lua, so the handler returns 0 and the Lua
                    // call yields no values.
                    gen_to_be_invoked.GetTableBasedOnHeroType(_heroType);

                    return 0;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_GetReachedRefineNum(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                try
                {
                    // Slot 2 is read as an integer with no type check in this handler; the int
                    // result is pushed back as a Lua integer.
                    int _soulLv = LuaAPI.xlua_tointeger(L, 2);

                    int gen_ret = gen_to_be_invoked.GetReachedRefineNum(_soulLv);
                    LuaAPI.xlua_pushinteger(L, gen_ret);

                    return 1;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_InitLocalData(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                try
                {
                    // Takes nothing from Lua beyond the receiver and pushes no result.
                    gen_to_be_invoked.InitLocalData();

                    return 0;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_RefineAttriDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    // In the getters and setters the receiver is fetched inside the try, so a
                    // failure there is also reported as a Lua error.
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.RefineAttriDic);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                // One value, the property, was pushed on the success path.
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_RefineGoldCostDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.RefineGoldCostDic);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_RefineRankUpDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.RefineRankUpDic);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _s_set_RefineAttriDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    // The new value in slot 2 is converted by GetObject to the exact dictionary
                    // type and cast before it replaces the property.
                    gen_to_be_invoked.RefineAttriDic = (System.Collections.Generic.Dictionary<IxdeZo.Data.RefineKey, IxdeZo.Data.SLAttribute>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<IxdeZo.Data.RefineKey, IxdeZo.Data.SLAttribute>));
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                // Setters push nothing, so they report zero results.
                return 0;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _s_set_RefineGoldCostDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    // Same setter pattern for the int-to-int dictionary: slot 1 is the target and
                    // slot 2 the replacement.
                    gen_to_be_invoked.RefineGoldCostDic = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 0;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _s_set_RefineRankUpDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.EquipRefineManager gen_to_be_invoked = (IxdeZo.Data.EquipRefineManager)translator.FastGetCSObj(L, 1);
                    // Same pattern again, with RefineRankUpInfo values; the cast must name the
                    // property's exact type.
                    gen_to_be_invoked.RefineRankUpDic = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.RefineRankUpInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.RefineRankUpInfo>));
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 0;
            }

        }
    }
}
