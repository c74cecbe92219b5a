/*
 * Makes IxdeZo.UI.AdvFightModel callable from Lua through xLua. __Register fills an instance
 * method table with four callbacks and a class table holding a constructor and the
 * UnderlyingSystemType field. Each callback reads its arguments from the Lua stack, forwards them
 * to the wrapped object and reports the outcome back to Lua. The Lua state L is the only shared
 * input, and the translator found for it converts between Lua values and C# objects. __Register
 * must run before Lua code can reach any of these members.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class IxdeZoUIAdvFightModelWrap 
    {
		/// <summary>
		/// Holds no state; every member is static and works only through the Lua state passed to
		/// it.
		/// </summary>
		public IxdeZoUIAdvFightModelWrap()
		{
		}

		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The fifth argument, 4, sizes the method table for the four RegisterFunc calls below,
			// so adding a method means raising this count as well.
			Utils.BeginObjectRegister(typeof(IxdeZo.UI.AdvFightModel), L, translator, 0, 4, 0, 0, -1);
			// Index -3 addresses the method table that BeginObjectRegister left on the stack,
			// which is why these calls must stay between the Begin and End pair.
			Utils.RegisterFunc(L, -3, "SetModelData", _m_SetModelData);
			Utils.RegisterFunc(L, -3, "ResetBloodHud", _m_ResetBloodHud);
			Utils.RegisterFunc(L, -3, "StartFight", _m_StartFight);
			Utils.RegisterFunc(L, -3, "StopFighting", _m_StopFighting);
			Utils.EndObjectRegister(typeof(IxdeZo.UI.AdvFightModel), L, translator, null, null, null, null, null);
			// The count of 1 covers the single UnderlyingSystemType field registered next, and
			// __CreateInstance becomes what runs when Lua calls the class table.
			Utils.BeginClassRegister(typeof(IxdeZo.UI.AdvFightModel), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.UI.AdvFightModel));
			Utils.EndClassRegister(typeof(IxdeZo.UI.AdvFightModel), L, translator);
		}
		
		/// <summary>
		/// The attribute lets ahead-of-time builds hand this static method to native Lua code as a
		/// lua_CSFunction.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // When Lua calls the class table, that table is itself argument 1, so a top of 1
                // means no constructor arguments were given; any extra argument falls through to
                // the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.UI.AdvFightModel __cl_gen_ret = new IxdeZo.UI.AdvFightModel();
                    translator.Push(L, __cl_gen_ret);
                    
                    // One result goes back to Lua: the new object pushed just above.
                    return 1;
                }
                
			}
			catch(System.Exception __gen_e) 
			{
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.AdvFightModel constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetModelData(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 is the receiver, because a Lua colon call puts the object first.
            IxdeZo.UI.AdvFightModel gen_to_be_invoked = (IxdeZo.UI.AdvFightModel)translator.FastGetCSObj(L, 1);
            try {
                {
                    // A Lua number in either slot is converted to its string form by lua_tostring.
                    string pic_path = LuaAPI.lua_tostring(L, 2);
                    string des_name = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SetModelData( pic_path, des_name );
                    
                    // SetModelData returns nothing, so zero values go back to Lua.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                // Any C# exception is raised in Lua as an error carrying the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetBloodHud(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdvFightModel gen_to_be_invoked = (IxdeZo.UI.AdvFightModel)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.ResetBloodHud(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StartFight(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdvFightModel gen_to_be_invoked = (IxdeZo.UI.AdvFightModel)translator.FastGetCSObj(L, 1);
            try {
                {
                    // lua_tonumber yields a double, or 0 when the slot holds neither a number nor
                    // a numeric string, so StartFight called with no argument passes 0; the float
                    // cast also loses precision, turning 0.1 into about 0.10000000149.
                    float dt_time = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.StartFight( dt_time );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StopFighting(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AdvFightModel gen_to_be_invoked = (IxdeZo.UI.AdvFightModel)translator.FastGetCSObj(L, 1);
            try {
                {
                    gen_to_be_invoked.StopFighting(  );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
