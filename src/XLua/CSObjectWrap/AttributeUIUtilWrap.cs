/*
 * Exposes AttributeUIUtil's two static string functions, GetFLAttriString and GetSLAttriString, to
 * Lua through xLua, along with a parameterless constructor. The instance tables stay empty. Both
 * functions live in the class table, and each reads one converted argument from slot 1, calls the
 * static C# method and pushes the returned string.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap {
    public class AttributeUIUtilWrap
    {
        public AttributeUIUtilWrap() { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All counts are zero, so instances created from Lua expose no methods or properties
            // through this wrapper.
            Utils.BeginObjectRegister(typeof(AttributeUIUtil), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(AttributeUIUtil), L, translator, null, null,
                null, null, null);

            // The class field count of 3 covers the two static functions and UnderlyingSystemType,
            // all registered at -4.
            Utils.BeginClassRegister(typeof(AttributeUIUtil), L, __CreateInstance, 3, 0, 0);
            Utils.RegisterFunc(L, 0 - 4, "GetFLAttriString", _m_GetFLAttriString_xlua_st_);
            Utils.RegisterFunc(L, 0 - 4, "GetSLAttriString", _m_GetSLAttriString_xlua_st_);
            Utils.RegisterObject(L, translator, 0 - 4, "UnderlyingSystemType", typeof(AttributeUIUtil));
            Utils.EndClassRegister(typeof(AttributeUIUtil), L, translator);
        }

        /// <summary>
        /// Only a call with no constructor arguments, leaving exactly one stack value, creates an
        /// instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    AttributeUIUtil gen_ret = new AttributeUIUtil();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to AttributeUIUtil constructor!");
        }


        /// <summary>
        /// A static call has no self, so the argument is read from slot 1 rather than slot 2 as in
        /// instance methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetFLAttriString_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.FLAttri fLAttri;translator.Get(L, 1, out fLAttri);
                
                    string gen_ret = AttributeUIUtil.GetFLAttriString( fLAttri );
                    // The single pushed string is the one result, hence the return of 1.
                    LuaDLL.Lua.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetSLAttriString_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                IxdeZo.Data.SLAttri sLAttri;translator.Get(L, 1, out sLAttri);
                
                    string gen_ret = AttributeUIUtil.GetSLAttriString( sLAttri );
                    LuaDLL.Lua.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
