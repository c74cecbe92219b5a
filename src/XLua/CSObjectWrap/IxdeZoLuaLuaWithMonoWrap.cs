/*
 * Lets Lua create an IxdeZo.Lua.LuaWithMono and read or replace its two System.Action members,
 * LuaOnUpdate and LuaOnDestroy. Each setter turns the Lua value in stack slot 2 into a
 * System.Action through the translator and stores it on the object in slot 1. Each getter pushes
 * the stored delegate back to Lua. No methods are registered, only the two read/write members and
 * a constructor that takes no arguments.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Lua.LuaWithMono so Lua can create one and attach Lua functions as its update
    /// and destroy callbacks.
    /// </summary>
    public class IxdeZoLuaLuaWithMonoWrap
    {
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 0, 2 and 2 mean no metamethods or methods, plus one getter and one
			// setter for each of the two members registered below.
			Utils.BeginObjectRegister(typeof(IxdeZo.Lua.LuaWithMono), L, translator, 0, 0, 2, 2);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaOnUpdate", _g_get_LuaOnUpdate);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaOnDestroy", _g_get_LuaOnDestroy);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "LuaOnUpdate", _s_set_LuaOnUpdate);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "LuaOnDestroy", _s_set_LuaOnDestroy);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.Lua.LuaWithMono), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.Lua.LuaWithMono), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, LuaAPI.xlua_get_registry_index(), "UnderlyingSystemType", typeof(IxdeZo.Lua.LuaWithMono));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.Lua.LuaWithMono), L, translator);
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Only a bare LuaWithMono() call passes this check, because the class table is
                // then the single stack value; any argument pushes the count past 1 and leads to
                // the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
                    IxdeZo.Lua.LuaWithMono gen_ret = new IxdeZo.Lua.LuaWithMono();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Lua.LuaWithMono constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LuaOnUpdate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.LuaWithMono gen_to_be_invoked = (IxdeZo.Lua.LuaWithMono)translator.FastGetCSObj(L, 1);
                // The delegate currently stored is returned to Lua as the getter's one value.
                translator.Push(L, gen_to_be_invoked.LuaOnUpdate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LuaOnDestroy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.LuaWithMono gen_to_be_invoked = (IxdeZo.Lua.LuaWithMono)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LuaOnDestroy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_LuaOnUpdate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.LuaWithMono gen_to_be_invoked = (IxdeZo.Lua.LuaWithMono)translator.FastGetCSObj(L, 1);
                // GetDelegate<System.Action> adapts slot 2 to a parameterless Action, so the Lua
                // function is later called with no arguments and any values it returns are
                // dropped.
                gen_to_be_invoked.LuaOnUpdate = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_LuaOnDestroy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Lua.LuaWithMono gen_to_be_invoked = (IxdeZo.Lua.LuaWithMono)translator.FastGetCSObj(L, 1);
                // This uses the same conversion as LuaOnUpdate; the plain assignment replaces the
                // previous callback rather than adding to it.
                gen_to_be_invoked.LuaOnDestroy = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
