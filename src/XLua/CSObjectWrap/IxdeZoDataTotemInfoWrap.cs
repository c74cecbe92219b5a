/*
 * Binds the C# type IxdeZo.Data.TotemInfo into an xLua state so Lua scripts can build it, call its
 * methods, and read or write its properties. __Register runs once for each Lua state. It fills the
 * instance metatable's method, getter and setter tables with the static callbacks below, then
 * builds the class table whose call hook is __CreateInstance. Each callback receives only the raw
 * state pointer, looks up the ObjectTranslator for that state, takes the target object from stack
 * index 1, converts any further arguments from index 2 on, and pushes results back. A C# exception
 * thrown inside a guarded block becomes a Lua error whose message starts with "c# exception:"
 * followed by the exception text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes IxdeZo.Data.TotemInfo to Lua: two constructors, nine methods, thirteen readable
    /// and eleven writable properties.
    /// </summary>
    public class IxdeZoDataTotemInfoWrap
    {
        /// <summary>
        /// Both phases run in the order Begin, RegisterFunc calls, End. Begin leaves the tables on
        /// the Lua stack, the RegisterFunc calls fill whichever table the index constant selects,
        /// and End attaches them to the type, so a registration moved outside its Begin/End pair
        /// would go to the wrong place.
        /// </summary>
        public static void __Register(IntPtr L)
        {
                // Looked up from the state pointer. Every callback below repeats this lookup
                // because the callbacks are static and receive nothing but that pointer.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The numbers after the translator size the meta, method, getter and setter tables
                // and equal the registration calls that follow. When a method or property is added
                // or removed here, the matching count moves with it.
                Utils.BeginObjectRegister(typeof(IxdeZo.Data.TotemInfo), L, translator, 0, 9, 13, 11, -1);
			
			// Each name maps to the C# method of the same name. Each callback expects the
			// TotemInfo at stack index 1, which Lua supplies when a script uses colon syntax such
			// as obj:LevelUp().
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSaveData", _m_GetSaveData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCopy", _m_GetCopy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBonusAttriBasedOnHero", _m_SetBonusAttriBasedOnHero);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusAttri", _m_GetBonusAttri);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCurBonusAttri", _m_GetCurBonusAttri);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPetBonusRate", _m_GetPetBonusRate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LevelUp", _m_LevelUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RankUp", _m_RankUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangePet", _m_ChangePet);
			
			
			// UnlockedSlotNum and IsRankLevel appear only in this getter list and have no
			// SETTER_IDX entry below, so Lua can read them but not assign them.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UnlockedSlotNum", _g_get_UnlockedSlotNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsRankLevel", _g_get_IsRankLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotemId", _g_get_TotemId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotemName", _g_get_TotemName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurLevel", _g_get_CurLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurRank", _g_get_CurRank);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GridType", _g_get_GridType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BonusAttriType", _g_get_BonusAttriType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BaseBonusAttri", _g_get_BaseBonusAttri);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LevelUpItem", _g_get_LevelUpItem);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RankUpItem", _g_get_RankUpItem);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GrowthDic", _g_get_GrowthDic);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InsidePetList", _g_get_InsidePetList);
            
			// Each setter receives the object at index 1 and the new value at index 2, and none of
			// them pushes a result.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TotemId", _s_set_TotemId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TotemName", _s_set_TotemName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurLevel", _s_set_CurLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurRank", _s_set_CurRank);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GridType", _s_set_GridType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BonusAttriType", _s_set_BonusAttriType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BaseBonusAttri", _s_set_BaseBonusAttri);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LevelUpItem", _s_set_LevelUpItem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RankUpItem", _s_set_RankUpItem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GrowthDic", _s_set_GrowthDic);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InsidePetList", _s_set_InsidePetList);
            
			// The null arguments attach no extra lookup handlers, so a name on an instance
			// resolves only through the method, getter and setter tables just filled.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.TotemInfo), L, translator, null, null,
			    null, null, null);

		        // The class table gets __CreateInstance as its construction hook and room for one
		        // class field, matching the single RegisterObject call below. The two zeros mean
		        // there are no static getters or setters.
		        Utils.BeginClassRegister(typeof(IxdeZo.Data.TotemInfo), L, __CreateInstance, 1, 0, 0);
			// Lets Lua read the System.Type of TotemInfo from the class table, for code that needs
			// the type object itself.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.TotemInfo));
			
			
            // Closes the class phase. From here on, Lua code can call the class table to build
            // instances.
            Utils.EndClassRegister(typeof(IxdeZo.Data.TotemInfo), L, translator);
        }

        /// <summary>
        /// Picks a constructor by argument count and type. Index 1 holds the class table that was
        /// called, so real arguments start at index 2 and lua_gettop counts one more than the
        /// caller passed. Example: TotemInfo(data) gives a top of 2 and reaches the TotemData
        /// branch. TotemInfo(save, pets) gives 3 and reaches the second branch. TotemInfo() gives
        /// 1, matches neither, and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Assignable tests the value at index 2 before GetObject converts it, so an
                // argument of another type falls through to the next check instead of failing in
                // the cast.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<IxdeZo.Data.TotemData>(L, 2))
                {
                    IxdeZo.Data.TotemData _totemData = (IxdeZo.Data.TotemData)translator.GetObject(L, 2, typeof(IxdeZo.Data.TotemData));
                    
                    var gen_ret = new IxdeZo.Data.TotemInfo(_totemData);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                // Both arguments are tested before either is read. If either check fails, this
                // branch is skipped as well.
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<IxdeZo.Data.TotemSaveData>(L, 2) && translator.Assignable<System.Collections.Generic.List<IxdeZo.Data.PetInfo>>(L, 3))
                {
                    IxdeZo.Data.TotemSaveData _totemSaveData = (IxdeZo.Data.TotemSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.TotemSaveData));
                    System.Collections.Generic.List<IxdeZo.Data.PetInfo> _insidePetList = (System.Collections.Generic.List<IxdeZo.Data.PetInfo>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.PetInfo>));
                    
                    // Here the pets arrive as a List of PetInfo, while the InsidePetList setter
                    // further down takes a Dictionary keyed by int, so Lua code cannot hand the
                    // same value to both.
                    var gen_ret = new IxdeZo.Data.TotemInfo(_totemSaveData, _insidePetList);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception from either constructor or from the conversions becomes a Lua error
                // that carries the full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched the count and the types. A matching branch
            // always returns before this line.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.TotemInfo constructor!");
            
        }
        
        
        /// <summary>
        /// Takes nothing beyond self. The TotemSaveData from GetSaveData is pushed through the
        /// translator, and the return value 1 tells Lua how many results were left on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSaveData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        
                            IxdeZo.Data.TotemSaveData gen_ret = gen_to_be_invoked.GetSaveData(  );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the TotemInfo that GetCopy returns. It goes through the same translator and type,
        /// so Lua reaches it through the methods and properties registered in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCopy(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        
                            IxdeZo.Data.TotemInfo gen_ret = gen_to_be_invoked.GetCopy(  );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a HeroType from index 2 with the translator's typed Get, which converts the Lua
        /// value into that enum. Nothing is pushed afterwards, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetBonusAttriBasedOnHero(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                            IxdeZo.Data.HeroType _heroType;translator.Get(L, 2, out _heroType);
                        
                        
                        
                        {
                            gen_to_be_invoked.SetBonusAttriBasedOnHero( _heroType );
                            
                            
                            return 0;
                        }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads two integers, advLvl from index 2 and totemLvl from index 3, with no Assignable
        /// check first, so the Lua argument order must follow that order. The SLAttribute result is
        /// pushed as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBonusAttri(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                            int _advLvl = LuaAPI.xlua_tointeger(L, 2);
                            int _totemLvl = LuaAPI.xlua_tointeger(L, 3);
                        
                        
                        
                        {
                            
                                IxdeZo.Data.SLAttribute gen_ret = gen_to_be_invoked.GetBonusAttri( _advLvl, _totemLvl );
                                translator.Push(L, gen_ret);
                            
                            
                            
                            
                            return 1;
                        }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes only self and pushes the SLAttribute from GetCurBonusAttri. It is the no-argument
        /// counterpart in this binding to the GetBonusAttri callback above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCurBonusAttri(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        
                            IxdeZo.Data.SLAttribute gen_ret = gen_to_be_invoked.GetCurBonusAttri(  );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The float result goes out through lua_pushnumber, so Lua sees a number widened to
        /// double. For example, 0.15f arrives as about 0.150000006 rather than exactly 0.15, which
        /// matters for equality tests in Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPetBonusRate(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        
                            float gen_ret = gen_to_be_invoked.GetPetBonusRate(  );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        
                        return 1;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls LevelUp with no arguments and returns no values. Any change happens on the C#
        /// object, so Lua reads properties such as CurLevel again to see it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LevelUp(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        gen_to_be_invoked.LevelUp(  );
                        
                        
                        return 0;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Mirrors the LevelUp callback for RankUp. Nothing is returned to Lua, and an exception
        /// from RankUp surfaces as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RankUp(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                        
                    
                    {
                        gen_to_be_invoked.RankUp(  );
                        
                        
                        return 0;
                    }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Index 2 is read as an integer and index 3 is converted to a PetInfo through GetObject.
        /// The index is passed on unchanged, so ChangePet decides whether it counts from 0 or 1,
        /// not Lua's 1-based habit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangePet(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                            IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
            try {
                        
                            int _index = LuaAPI.xlua_tointeger(L, 2);
                            IxdeZo.Data.PetInfo _petInfo = (IxdeZo.Data.PetInfo)translator.GetObject(L, 3, typeof(IxdeZo.Data.PetInfo));
                        
                        
                        
                        {
                            gen_to_be_invoked.ChangePet( _index, _petInfo );
                            
                            
                            return 0;
                        }
                        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The property getters fetch self inside the try, push exactly one value and return 1.
        /// This int property goes out through xlua_pushinteger as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UnlockedSlotNum(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UnlockedSlotNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua boolean, so Lua can test it directly in a condition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsRankLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsRankLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua integer. The matching setter reads it back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TotemId(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotemId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// lua_pushstring turns the C# string into a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TotemName(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.TotemName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed through the translator rather than as a raw integer, because the setter shows the
        /// property's type is ObscuredInt. Lua receives whatever form the translator gives that
        /// type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Handled the same way as CurLevel, because both properties use the ObscuredInt type on
        /// the C# side.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurRank(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurRank);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The AdvGridType enum value goes through translator.Push, which chooses the Lua form used
        /// for that enum.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GridType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GridType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes an SLAttri value through the translator. The setter below takes the same type
        /// back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BonusAttriType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.BonusAttriType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Despite the attribute-like name, this property is a string. It is pushed with
        /// lua_pushstring, and its setter reads it with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BaseBonusAttri(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.BaseBonusAttri);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The ItemInfo goes out through the translator. A null property arrives in Lua as nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LevelUpItem(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LevelUpItem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same ItemInfo type and the same handling as LevelUpItem.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RankUpItem(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RankUpItem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed through the translator. The setter below shows the property's type is a
        /// Dictionary from int to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GrowthDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GrowthDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed through the translator. The setter shows that this property holds a Dictionary
        /// keyed by int with PetInfo values, not the List that the constructor takes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_InsidePetList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.InsidePetList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Property setters read the new value from index 2, assign it and return 0 because they
        /// push nothing. Here xlua_tointeger converts the Lua number to int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TotemId(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TotemId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_tostring converts the value at index 2 to a C# string before it is assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TotemName(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TotemName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The value is read into an ObscuredInt with translator.Get and only then assigned, so the
        /// translator handles turning the Lua value into that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurLevel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CurLevel = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same two steps as the CurLevel setter: typed Get into an ObscuredInt, then assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurRank(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CurRank = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads an AdvGridType from index 2 with the translator's typed Get, then assigns it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GridType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                IxdeZo.Data.AdvGridType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.GridType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads an SLAttri from index 2 with the typed Get, which matches the type the getter
        /// pushes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BonusAttriType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                IxdeZo.Data.SLAttri gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.BonusAttriType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Read as a string with lua_tostring, matching the string the getter pushes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BaseBonusAttri(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BaseBonusAttri = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GetObject fetches the ItemInfo at index 2, and the result is cast before assignment. An
        /// exception from the conversion or the property setter is reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LevelUpItem(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.LevelUpItem = (IxdeZo.Data.ItemInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.ItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same conversion and assignment as the LevelUpItem setter, aimed at RankUpItem.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RankUpItem(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RankUpItem = (IxdeZo.Data.ItemInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.ItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts index 2 to a Dictionary from int to float through GetObject and assigns the
        /// result to GrowthDic.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GrowthDic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GrowthDic = (System.Collections.Generic.Dictionary<int, float>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, float>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Expects a Dictionary keyed by int with PetInfo values. A Lua value that the translator
        /// cannot turn into that type leads to the Lua error path.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_InsidePetList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TotemInfo gen_to_be_invoked = (IxdeZo.Data.TotemInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.InsidePetList = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.PetInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.PetInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
