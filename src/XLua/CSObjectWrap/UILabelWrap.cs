using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds the text of an NGUI label for the Lua-driven windows; LuaBehavManager registers it
    /// by hand, since the label lives outside this assembly.
    /// </summary>
    public class UILabelWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The one getter and one setter counted here are the text pair registered next.
            Utils.BeginObjectRegister(typeof(UILabel), L, translator, 0, 0, 1, 1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "text", _g_get_text);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "text", _s_set_text);
            Utils.EndObjectRegister(typeof(UILabel), L, translator, null, null, null, null, null);

            // The class table has no constructor (null) and one field, UnderlyingSystemType.
            Utils.BeginClassRegister(typeof(UILabel), L, null, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UILabel));
            Utils.EndClassRegister(typeof(UILabel), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_text(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Lua argument 1 is the label the call is made on; the getter returns one value,
                // its text.
                UILabel gen_to_be_invoked = (UILabel)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.text);
            } catch(System.Exception gen_e) {
                // A C# exception becomes a Lua error instead of passing through the native call.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_text(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UILabel gen_to_be_invoked = (UILabel)translator.FastGetCSObj(L, 1);
                // Lua argument 2 is the new text.
                gen_to_be_invoked.text = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The setter returns no values to Lua.
            return 0;
        }
    }
}
