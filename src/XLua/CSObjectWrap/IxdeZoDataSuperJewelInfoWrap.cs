/*
 * Exposes IxdeZo.Data.SuperJewelInfo to Lua through xLua, so Lua can build one from a JewelData,
 * call GetCopy and read the ThisJewelType and ThisSkill properties. __Register must run against a
 * Lua state before any of the static callbacks below are reached, because it binds each of them
 * into the type's metatables. Every callback looks up the ObjectTranslator for that state, takes
 * the C# object from stack slot 1 and pushes a single result. It turns C# exceptions into Lua
 * errors.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class IxdeZoDataSuperJewelInfoWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(IxdeZo.Data.SuperJewelInfo);
			// The counts 0, 1, 2, 0 match what follows: no metamethods, one method (GetCopy), two
			// getters and no setters, so Lua can only read these properties.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 0, -1);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCopy", _m_GetCopy);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ThisJewelType", _g_get_ThisJewelType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ThisSkill", _g_get_ThisSkill);
            
			
			// The null arguments leave out any custom index, newindex or fallback handlers, so
			// lookups use only the tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the constructor Lua calls on the class table, and the 1
		    // makes room for the single UnderlyingSystemType field.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", type);
			
			Utils.EndClassRegister(type, L,translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // Only one overload is accepted: exactly two stack values with a JewelData at
                // index 2; any other count or type falls through to the error below.
                if(LuaDLL.lua_gettop(L) == 2 && translator.Assignable<IxdeZo.Data.JewelData>(L, 2))
                {
                    IxdeZo.Data.JewelData _jewelData = (IxdeZo.Data.JewelData)translator.GetObject(L, 2, typeof(IxdeZo.Data.JewelData));
                    
					var gen_ret = new IxdeZo.Data.SuperJewelInfo(_jewelData);
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises a Lua error, so this return value only satisfies the
            // lua_CSFunction signature.
            return LuaDLL.luaL_error(L, "invalid arguments to IxdeZo.Data.SuperJewelInfo constructor!");
            
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCopy(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IxdeZo.Data.SuperJewelInfo gen_to_be_invoked = (IxdeZo.Data.SuperJewelInfo)translator.FastGetCSObj(L, 1);
            
            try {
            	
                
                        var gen_ret = gen_to_be_invoked.GetCopy(  );
                        translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ThisJewelType(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.SuperJewelInfo gen_to_be_invoked = (IxdeZo.Data.SuperJewelInfo)translator.FastGetCSObj(L, 1);
                // The jewel type is pushed through its own typed push method instead of the
                // generic Push.
                translator.PushIxdeZoDataJewelType(L, gen_to_be_invoked.ThisJewelType);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            // Each getter leaves exactly one value on the Lua stack.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ThisSkill(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                IxdeZo.Data.SuperJewelInfo gen_to_be_invoked = (IxdeZo.Data.SuperJewelInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ThisSkill);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
