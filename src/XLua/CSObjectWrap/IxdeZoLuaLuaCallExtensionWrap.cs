/*
 * Registers IxdeZo.Lua.LuaCallExtension with Lua as a type that has no instance methods,
 * properties or static members, only the UnderlyingSystemType class field. Its constructor
 * callback always raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes IxdeZo.Lua.LuaCallExtension as a type name only. It has no instance members and
    /// cannot be constructed from Lua.
    /// </summary>
    public class IxdeZoLuaLuaCallExtensionWrap
    {
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All four counts are zero because nothing is registered between this call and
			// EndObjectRegister.
			Utils.BeginObjectRegister(typeof(IxdeZo.Lua.LuaCallExtension), L, translator, 0, 0, 
			    0, 0);
			
			
			
			
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.Lua.LuaCallExtension), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.Lua.LuaCallExtension), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, LuaAPI.xlua_get_registry_index(), "UnderlyingSystemType", typeof(IxdeZo.Lua.LuaCallExtension));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.Lua.LuaCallExtension), L, translator);
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				// The error is raised whatever arguments Lua passed, so calling this class from
				// Lua never yields an object.
				return LuaAPI.luaL_error(L, "IxdeZo.Lua.LuaCallExtension does not have a constructor!");
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
		
		
    }
}
