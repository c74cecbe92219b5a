/*
 * Exposes IxdeZo.Data.FashionInfo to Lua through xLua. It registers four instance methods,
 * fourteen readable properties of which only BonusDic is also writable, and a constructor that
 * takes a FashionData. Each handler reads the receiver from Lua stack slot 1, calls the C# member
 * and pushes at most one result. The push call is chosen by the value's type: integers, strings
 * and booleans go straight to the Lua API, two properties use type-specific translator helpers,
 * and the rest go through the translator's general Push. Any C# exception raised inside a try
 * block becomes a Lua error.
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
        /// <summary>
        /// Holds only static handlers; no state is kept between calls, and each call looks up the
        /// translator for its own Lua state.
        /// </summary>
        public class IxdeZoDataFashionInfoWrap
        {
            /// <summary>
            /// Must run for a Lua state before scripts use FashionInfo; the object registration and
            /// the class registration each open and close in order because they work on tables left
            /// on the Lua stack.
            /// </summary>
            public static void __Register(System.IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The counts 0, 4, 14, 1 are metamethods, methods, getters and setters; they match
                // the four method, fourteen getter and one setter RegisterFunc calls below, so
                // adding a member means updating both.
                Utils.BeginObjectRegister(typeof(IxdeZo.Data.FashionInfo), L, translator, 0, 4, 14, 1, -1);
                // Offset -3 is the method table; GetCopy and GetSaveData return values to Lua,
                // while OnEquiped and OnGetOff return none.
                Utils.RegisterFunc(L, -3, "GetCopy", _m_GetCopy);
                Utils.RegisterFunc(L, -3, "GetSaveData", _m_GetSaveData);
                Utils.RegisterFunc(L, -3, "OnEquiped", _m_OnEquiped);
                Utils.RegisterFunc(L, -3, "OnGetOff", _m_OnGetOff);
                // Offset -2 is the getter table; each string below is the exact key Lua code
                // reads, spelling included, and the handler it maps to decides how the value is
                // pushed.
                Utils.RegisterFunc(L, -2, "FasionId", _g_get_FasionId);
                Utils.RegisterFunc(L, -2, "MatchedType", _g_get_MatchedType);
                Utils.RegisterFunc(L, -2, "PosId", _g_get_PosId);
                Utils.RegisterFunc(L, -2, "RewardId", _g_get_RewardId);
                Utils.RegisterFunc(L, -2, "FaPosition", _g_get_FaPosition);
                Utils.RegisterFunc(L, -2, "Des", _g_get_Des);
                Utils.RegisterFunc(L, -2, "FaName", _g_get_FaName);
                Utils.RegisterFunc(L, -2, "Price", _g_get_Price);
                Utils.RegisterFunc(L, -2, "IsEquiped", _g_get_IsEquiped);
                Utils.RegisterFunc(L, -2, "IsNew", _g_get_IsNew);
                Utils.RegisterFunc(L, -2, "MatchCurHero", _g_get_MatchCurHero);
                Utils.RegisterFunc(L, -2, "BonusDamageType", _g_get_BonusDamageType);
                Utils.RegisterFunc(L, -2, "Weight", _g_get_Weight);
                Utils.RegisterFunc(L, -2, "BonusDic", _g_get_BonusDic);
                // BonusDic is the only name registered at offset -1, the setter table, so it is
                // the only property with a Lua setter; the other thirteen have no entry there.
                Utils.RegisterFunc(L, -1, "BonusDic", _s_set_BonusDic);

                Utils.EndObjectRegister(typeof(IxdeZo.Data.FashionInfo), L, translator, null, null,
                    null, null, null);

                // The class table gets __CreateInstance as its constructor, one class field for
                // UnderlyingSystemType and no static getters or setters.
                Utils.BeginClassRegister(typeof(IxdeZo.Data.FashionInfo), L, __CreateInstance, 1, 0, 0);
                // Offset -4 is the class table here, so Lua can read the System.Type of
                // FashionInfo from it.
                Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.FashionInfo));
                Utils.EndClassRegister(typeof(IxdeZo.Data.FashionInfo), L, translator);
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
                    // Slot 1 is the class table, so top 2 means exactly one argument, and it must
                    // be assignable to FashionData: FashionInfo(data) passes, while FashionInfo()
                    // (top 1) or an argument of another type hits the invalid-arguments error.
                    if (LuaDLL.Lua.lua_gettop(L) == 2 && translator.Assignable<IxdeZo.Data.FashionData>(L, 2))
                    {
                        // The Assignable check just before guarantees slot 2 converts to
                        // FashionData here.
                        IxdeZo.Data.FashionData gen_param_0 = (IxdeZo.Data.FashionData)translator.GetObject(L, 2, typeof(IxdeZo.Data.FashionData));

                        IxdeZo.Data.FashionInfo gen_ret = new IxdeZo.Data.FashionInfo(gen_param_0);
                        translator.Push(L, gen_ret);
                        // One result, the new FashionInfo, was pushed.
                        return 1;
                    }

                }
                catch (System.Exception gen_e)
                {
                    // luaL_error raises a Lua error and does not return normally; the return only
                    // satisfies the C# signature.
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }

                // Reached when neither the argument count nor the argument type matches the single
                // FashionData form.
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.FashionInfo constructor!");
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_GetCopy(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver of a colon call such as info:GetCopy().
                IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                try
                {

                    // The FashionInfo returned by GetCopy is pushed through the translator's
                    // general Push as one result.
                    IxdeZo.Data.FashionInfo gen_ret = gen_to_be_invoked.GetCopy();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_GetSaveData(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                try
                {

                    // GetSaveData returns a FashionSaveData, which also goes out through the
                    // general Push as one result.
                    IxdeZo.Data.FashionSaveData gen_ret = gen_to_be_invoked.GetSaveData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_OnEquiped(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                try
                {

                    // OnEquiped hands nothing back, so the handler reports zero results.
                    gen_to_be_invoked.OnEquiped();

                    return 0;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _m_OnGetOff(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                try
                {

                    // OnGetOff, like OnEquiped, takes only the receiver and reports zero results.
                    gen_to_be_invoked.OnGetOff();

                    return 0;
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_FasionId(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    // The receiver is fetched inside the try here, so a failure to obtain it also
                    // becomes a Lua error.
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Integer properties (FasionId, PosId, RewardId, Weight) are pushed with
                    // xlua_pushinteger as Lua integers.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FasionId);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                // Getters report one result on the success path.
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_MatchedType(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // MatchedType goes out through a translator helper dedicated to that type
                    // instead of the general Push.
                    translator.PushIxdeZoDataMatchedHeroType(L, gen_to_be_invoked.MatchedType);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_PosId(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same integer push as FasionId.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PosId);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_RewardId(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same integer push as FasionId.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RewardId);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_FaPosition(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // FaPosition also uses a push helper specific to its type.
                    translator.PushIxdeZoDataFashionPos(L, gen_to_be_invoked.FaPosition);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_Des(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // String properties (Des, FaName) are pushed with lua_pushstring.
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.Des);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_FaName(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same string push as Des.
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.FaName);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_Price(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Price goes through the general Push, so its Lua form depends on its C# type.
                    translator.Push(L, gen_to_be_invoked.Price);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_IsEquiped(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Boolean properties (IsEquiped, IsNew, MatchCurHero) are pushed as Lua
                    // booleans.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsEquiped);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_IsNew(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same boolean push as IsEquiped.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNew);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_MatchCurHero(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same boolean push as IsEquiped.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.MatchCurHero);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_BonusDamageType(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // BonusDamageType uses the general Push, so its Lua form depends on its C#
                    // type.
                    translator.Push(L, gen_to_be_invoked.BonusDamageType);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_Weight(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Same integer push as FasionId.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Weight);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _g_get_BonusDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // The BonusDic dictionary is pushed through the general Push; this property
                    // also has the only setter in this class.
                    translator.Push(L, gen_to_be_invoked.BonusDic);
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                return 1;
            }

            [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
            static int _s_set_BonusDic(IntPtr L)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                try
                {
                    IxdeZo.Data.FashionInfo gen_to_be_invoked = (IxdeZo.Data.FashionInfo)translator.FastGetCSObj(L, 1);
                    // Slot 2 is converted by GetObject to Dictionary<SLAttri, float> and cast
                    // before it replaces the property; the cast must name the property's exact
                    // type.
                    gen_to_be_invoked.BonusDic = (System.Collections.Generic.Dictionary<IxdeZo.Data.SLAttri, float>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<IxdeZo.Data.SLAttri, float>));
                }
                catch (System.Exception gen_e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
                // Setters push nothing, so they report zero results.
                return 0;
            }

        }
    }
}
