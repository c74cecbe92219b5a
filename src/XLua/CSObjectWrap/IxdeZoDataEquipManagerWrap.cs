/*
 * Exposes the C# EquipManager to Lua scripts through xLua: __Register fills an instance metatable
 * with thirteen methods and six read/write members, plus a class table whose call builds a new
 * manager. Every callback follows the same path: find the ObjectTranslator for the calling Lua
 * state, fetch the target manager from stack slot 1, convert the remaining slots to C# values,
 * invoke the manager, then push any result and return how many values it left on the stack. C#
 * exceptions are caught and raised into Lua as errors that carry the exception text. CreateEquip
 * and GetPoint are overloaded, so their callbacks choose a C# overload from the argument count and
 * the Lua types. The remaining methods have one signature and read their arguments directly.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.EquipManager for Lua. Every instance entry point reads the target object
    /// from stack slot 1, so scripts must call these with colon syntax (mgr:CreateEquip(...)); a
    /// dot call shifts every argument by one slot.
    /// </summary>
    public class IxdeZoDataEquipManagerWrap
    {
        /// <summary>
        /// Runs once per Lua state, before scripts use EquipManager. It fills the object metatable
        /// first and the class table second. Each Begin call is closed by its matching End call
        /// before the next pair starts, and any new registration belongs between the calls of the
        /// right pair.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator belongs to one Lua state. Every callback below looks it up again from
			// L instead of holding a copy, so each callback works with whichever state invoked it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(IxdeZo.Data.EquipManager);
			// The 13, 6 and 6 equal the counts of methods, getters and setters registered below.
			// Keep them in step whenever a registration is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 13, 6, 6, -1);
			
			
			// These are the names Lua sees. Each maps to a static callback that receives only the
			// raw Lua state, so all overloads of a C# method share one name and one callback.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEquipToMake", _m_CreateEquipToMake);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEquipToStore", _m_CreateEquipToStore);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEquip", _m_CreateEquip);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEquipMatchCurHero", _m_CreateEquipMatchCurHero);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClosestLevel", _m_GetClosestLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRandomRatio", _m_GetRandomRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MeltSomeEquip", _m_MeltSomeEquip);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTotalMeltValue", _m_GetTotalMeltValue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPoint", _m_GetPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTableToUseBasedOnCurHero", _m_SetTableToUseBasedOnCurHero);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBaseEquipList", _m_GetBaseEquipList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitMakeEquipData", _m_InitMakeEquipData);
			
			
			// Getters and setters go into separate tables, so a member registered only as a getter
			// would be read-only from Lua. All six members here have both.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EquipList", _g_get_EquipList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ColorAttriDic", _g_get_ColorAttriDic);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ColorAttriRatioDic", _g_get_ColorAttriRatioDic);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EquipColorMeltDic", _g_get_EquipColorMeltDic);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NewEquipChanceDic", _g_get_NewEquipChanceDic);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MakeEquipInfoList", _g_get_MakeEquipInfoList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "EquipList", _s_set_EquipList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ColorAttriDic", _s_set_ColorAttriDic);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ColorAttriRatioDic", _s_set_ColorAttriRatioDic);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "EquipColorMeltDic", _s_set_EquipColorMeltDic);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "NewEquipChanceDic", _s_set_NewEquipChanceDic);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MakeEquipInfoList", _s_set_MakeEquipInfoList);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The class table uses __CreateInstance as its constructor. It declares one class
		    // field, 0 class getters and 0 class setters, which matches the single RegisterObject
		    // call below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			// Lets a script fetch the System.Type of EquipManager from the class table, for
			// example to pass it to a C# API that takes a Type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.EquipManager));
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The MonoPInvokeCallback attribute marks a static method as callable from native Lua
        /// code, which ahead-of-time compiled builds require. Every callback in this class carries
        /// it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			try {
				// When the class table is called, slot 1 holds that table itself, so a top of
				// exactly 1 means no user arguments. EquipManager(x) gives a top of 2, skips this
				// branch and ends at the constructor error below.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					IxdeZo.Data.EquipManager gen_ret = new IxdeZo.Data.EquipManager();
					translator.Push(L, gen_ret);
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// Any exception thrown by the EquipManager constructor reaches Lua as an error.
				// Its text comes from the exception's ToString, so it includes the exception type
				// and the stack trace.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is not 1. A constructor exception never gets
            // here, because the catch above already raised an error.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.EquipManager constructor!");
            
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Takes one integer from slot 2 and pushes the MakeEquipInfo that CreateEquipToMake
        /// returns.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateEquipToMake(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The self lookup sits outside the try, so the catch below only converts exceptions
            // from reading arguments and from the call itself.
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    // Slot 2 is read with no type or count check, and xlua_tointeger converts
                    // whatever is there. A missing or non-numeric base point is therefore not
                    // rejected here, unlike the argument checks in CreateEquip.
                    int _basePoint = LuaAPI.xlua_tointeger(L, 2);
                    
                        IxdeZo.Data.MakeEquipInfo gen_ret = gen_to_be_invoked.CreateEquipToMake( _basePoint );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    // Returning 1 tells Lua that one result, the pushed MakeEquipInfo, is on top
                    // of the stack.
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Takes no arguments beyond the manager. The stack count is never read, so extra arguments
        /// from Lua are ignored instead of raising an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateEquipToStore(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    
                        IxdeZo.Data.MakeEquipInfo gen_ret = gen_to_be_invoked.CreateEquipToStore(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Dispatches to one of three CreateEquip overloads: (level, color), (level, color,
        /// isQuickly) or (level, color, isQuickly, pos). The choice depends on the stack count and
        /// on each slot's Lua type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateEquip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            // The count includes the manager in slot 1. So mgr:CreateEquip(10, color) gives 3, and
            // mgr:CreateEquip(10, color, true, pos) gives 5.
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
            
            
            
                // Four slots select the overload with isQuickly. Slot 4 must be a real Lua
                // boolean, so mgr:CreateEquip(10, color, nil) passes the count of 4 but fails the
                // type test. No branch then matches, and the call ends at the argument error.
                if(gen_param_count == 4&& translator.Assignable<IxdeZo.Data.EquipColor>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
					
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 3, out _color);
                    bool _isQuickly = LuaAPI.lua_toboolean(L, 4);
                    
                    IxdeZo.Data.EquipInfo gen_ret = gen_to_be_invoked.CreateEquip( _level, _color, _isQuickly );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Each branch requires a different count (4, 3 or 5), so at most one branch can
                // match a given call, and the order of the branches never changes which overload
                // runs.
                if(gen_param_count == 3&& translator.Assignable<IxdeZo.Data.EquipColor>(L, 3)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
					
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 3, out _color);
                    
                    IxdeZo.Data.EquipInfo gen_ret = gen_to_be_invoked.CreateEquip( _level, _color );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Five slots add an EquipPos at slot 5. In mgr:CreateEquip(10, color, false, pos),
                // the checks pass for a number at 2, an EquipColor at 3, a boolean at 4 and an
                // EquipPos at 5.
                if(gen_param_count == 5&& translator.Assignable<IxdeZo.Data.EquipColor>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& translator.Assignable<IxdeZo.Data.EquipPos>(L, 5)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
					
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 3, out _color);
                    bool _isQuickly = LuaAPI.lua_toboolean(L, 4);
                    IxdeZo.Data.EquipPos _pos;translator.Get(L, 5, out _pos);
                    
                    IxdeZo.Data.EquipInfo gen_ret = gen_to_be_invoked.CreateEquip( _level, _color, _isQuickly, _pos );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched: a wrong count, such as 2 when only a level is given,
            // or a slot of the wrong Lua type, such as the string "10" as the level, which fails
            // the LUA_TNUMBER test.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.EquipManager.CreateEquip!");
        }
        
        
        /// <summary>
        /// Takes a level at slot 2 and an EquipColor at slot 3 and pushes the resulting EquipInfo.
        /// Unlike CreateEquip, it checks neither the count nor the Lua types before converting.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateEquipMatchCurHero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    // Both slots are converted straight away. A conversion exception goes to the
                    // catch below, while a value that converts without throwing is passed on
                    // unchecked.
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 3, out _color);
                    
                        IxdeZo.Data.EquipInfo gen_ret = gen_to_be_invoked.CreateEquipMatchCurHero( _level, _color );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Reads an integer level at slot 2 and pushes the integer that GetClosestLevel returns.
        /// Both directions use xLua's integer conversions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetClosestLevel(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.GetClosestLevel( _level );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Reads an EquipColor at slot 2 and pushes the float result as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRandomRatio(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
                // Here the argument is converted before the inner block but still inside the try,
                // so a conversion exception is still raised as a Lua error.
                IxdeZo.Data.EquipColor _color;translator.Get(L, 2, out _color);
			
                {
                    
                        float gen_ret = gen_to_be_invoked.GetRandomRatio( _color );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Takes a List&lt;EquipInfo&gt; at slot 2 and pushes the List&lt;EquipInfo&gt; that
        /// MeltSomeEquip returns.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MeltSomeEquip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
                // GetObject fetches slot 2 as the requested type, and the explicit cast throws
                // InvalidCastException if the object is some other type. The catch then turns that
                // into a Lua error. The list returned by GetBaseEquipList has the required type.
                System.Collections.Generic.List<IxdeZo.Data.EquipInfo> _infoList = (System.Collections.Generic.List<IxdeZo.Data.EquipInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipInfo>));
			
                {
                    
                        System.Collections.Generic.List<IxdeZo.Data.EquipInfo> gen_ret = gen_to_be_invoked.MeltSomeEquip( _infoList );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Reads a List&lt;EquipInfo&gt; at slot 2, converted the same way as in MeltSomeEquip, and
        /// pushes the integer total.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTotalMeltValue(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
                System.Collections.Generic.List<IxdeZo.Data.EquipInfo> _infoList = (System.Collections.Generic.List<IxdeZo.Data.EquipInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipInfo>));
			
                {
                    
                        int gen_ret = gen_to_be_invoked.GetTotalMeltValue( _infoList );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// All three GetPoint overloads take exactly one argument, so the count alone cannot choose
        /// between them. The Assignable checks decide, tested in order: EquipInfo, then RefineInfo,
        /// then SLAttribute.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPoint(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
            
            
            
                // The first branch whose Assignable test passes wins. A value that qualified for
                // more than one type would always reach the EquipInfo or RefineInfo overload
                // before a later one.
                if(gen_param_count == 2&& translator.Assignable<IxdeZo.Data.EquipInfo>(L, 2)) 
                {
					
                    IxdeZo.Data.EquipInfo _equipInfo = (IxdeZo.Data.EquipInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.EquipInfo));
                    
                    int gen_ret = gen_to_be_invoked.GetPoint( _equipInfo );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Tested only after the EquipInfo check has failed for slot 2.
                if(gen_param_count == 2&& translator.Assignable<IxdeZo.Data.RefineInfo>(L, 2)) 
                {
					
                    IxdeZo.Data.RefineInfo _rInfo = (IxdeZo.Data.RefineInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.RefineInfo));
                    
                    int gen_ret = gen_to_be_invoked.GetPoint( _rInfo );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // SLAttribute is read through translator.Get into an out variable instead of
                // GetObject with a cast, so it goes through the translator's typed conversion for
                // that type.
                if(gen_param_count == 2&& translator.Assignable<IxdeZo.Data.SLAttribute>(L, 2)) 
                {
                    IxdeZo.Data.SLAttribute _slAttri;translator.Get(L, 2, out _slAttri);
					
                    
                    int gen_ret = gen_to_be_invoked.GetPoint( _slAttri );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when the count is not 2, as with no argument or two arguments, or when slot
            // 2 is none of the three accepted types.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.EquipManager.GetPoint!");
        }
        
        
        /// <summary>
        /// Reads a HeroType at slot 2 and passes it to the manager. The C# method returns nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTableToUseBasedOnCurHero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
                IxdeZo.Data.HeroType _curHeroType;translator.Get(L, 2, out _curHeroType);
			
                {
                    
                    gen_to_be_invoked.SetTableToUseBasedOnCurHero( _curHeroType );
                    
                    
                    
                    // Returning 0 leaves no results, so a script that assigns the call's value
                    // gets nil.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Reads a HeroType at slot 2 and pushes the List&lt;EquipInfo&gt; that GetBaseEquipList
        /// returns for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBaseEquipList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
                IxdeZo.Data.HeroType _curType;translator.Get(L, 2, out _curType);
			
                {
                    
                        System.Collections.Generic.List<IxdeZo.Data.EquipInfo> gen_ret = gen_to_be_invoked.GetBaseEquipList( _curType );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Takes no arguments and returns no values. Extra Lua arguments are ignored, because the
        /// stack count is never checked.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Same shape as InitLocalData: the manager alone from slot 1, no values pushed, and 0
        /// returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitMakeEquipData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
            try {
                			
			
                {
                    
                    gen_to_be_invoked.InitMakeEquipData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        /// <summary>
        /// Getters find the object in slot 1 and push the member's current value. Unlike the method
        /// callbacks, the self lookup here sits inside the try.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EquipList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.EquipList);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the push succeeded. A failure has already raised a Lua error in
            // the catch.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ColorAttriDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.ColorAttriDic);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The value is a Dictionary&lt;EquipColor, float&gt;, the same type that its setter
        /// accepts.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ColorAttriRatioDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.ColorAttriRatioDic);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EquipColorMeltDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.EquipColorMeltDic);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NewEquipChanceDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.NewEquipChanceDic);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes a List&lt;MakeEquipDataInfo&gt;, the element type that its setter expects.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MakeEquipInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.MakeEquipInfoList);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// For a script assignment such as mgr.EquipList = v, the setter finds the object in slot 1
        /// and the new value in slot 2. It returns 0 because an assignment produces no Lua value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_EquipList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    // The value from GetObject is cast to List<EquipInfo>. A value of another type
                    // throws InvalidCastException, which the catch raises as a Lua error, and the
                    // member keeps its old value.
                    gen_to_be_invoked.EquipList = (System.Collections.Generic.List<IxdeZo.Data.EquipInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipInfo>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ColorAttriDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    // This dictionary is keyed by int, whereas ColorAttriRatioDic,
                    // EquipColorMeltDic and NewEquipChanceDic are keyed by EquipColor.
                    gen_to_be_invoked.ColorAttriDic = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.FLAttribute>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.FLAttribute>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ColorAttriRatioDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    // ColorAttriRatioDic and NewEquipChanceDic share the type
                    // Dictionary<EquipColor, float>. The cast therefore cannot catch a dictionary
                    // meant for one member being assigned to the other.
                    gen_to_be_invoked.ColorAttriRatioDic = (System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, float>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, float>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_EquipColorMeltDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    // Takes a Dictionary<EquipColor, int>. A float-valued dictionary, such as the
                    // one from ColorAttriRatioDic, fails the cast and raises a Lua error.
                    gen_to_be_invoked.EquipColorMeltDic = (System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, int>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NewEquipChanceDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.NewEquipChanceDic = (System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, float>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<IxdeZo.Data.EquipColor, float>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MakeEquipInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    IxdeZo.Data.EquipManager gen_to_be_invoked = (IxdeZo.Data.EquipManager)translator.FastGetCSObj(L, 1);
                    // The element type is MakeEquipDataInfo, which is a different type from the
                    // MakeEquipInfo that CreateEquipToMake and CreateEquipToStore return.
                    gen_to_be_invoked.MakeEquipInfoList = (System.Collections.Generic.List<IxdeZo.Data.MakeEquipDataInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.MakeEquipDataInfo>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
