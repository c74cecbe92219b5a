/*
 * Publishes EquipUIUtil's static helpers to Lua through XLua. These helpers turn EquipInfo,
 * FashionInfo and EquipColor values into strings or a UnityEngine.Color. No instance members are
 * registered; every helper hangs off the class table, where Lua calls it with a dot, e.g.
 * EquipUIUtil.GetColorValue(c). Each static callback reads its one or two arguments starting at
 * stack slot 1, because there is no receiver, and calls the matching EquipUIUtil method. It then
 * pushes exactly one result back. A no-argument constructor is still exposed through
 * __CreateInstance.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIEquipUIUtilWrap 
    {
        public IxdeZoUIEquipUIUtilWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero because no instance methods, getters, setters or
            // metamethods are exposed. The begin/end pair still runs with nothing registered
            // between them.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.EquipUIUtil), L, translator, 0, 0, 0, 0,-1);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.UI.EquipUIUtil), L, translator, null, null,
			    null, null, null);

            // The 10 presizes the class table: nine static functions registered next plus the
            // UnderlyingSystemType entry (9 + 1 = 10).
            Utils.BeginClassRegister(typeof(IxdeZo.UI.EquipUIUtil), L, __CreateInstance, 10, 0, 0);
            // Names under CLS_IDX are the keys Lua looks up on the class table. Each maps to a
            // _xlua_st_ callback that expects no self argument.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEquipSpriteName", _m_GetEquipSpriteName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFashionSpriteName", _m_GetFashionSpriteName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFashionFrameName", _m_GetFashionFrameName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEquipFrameSpriteName", _m_GetEquipFrameSpriteName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEquipPosString", _m_GetEquipPosString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFashionPosString", _m_GetFashionPosString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetColorString", _m_GetColorString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetColoredString", _m_GetColoredString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetColorValue", _m_GetColorValue_xlua_st_);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.EquipUIUtil));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.EquipUIUtil), L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A stack height of 1 means only the class table was passed, i.e. EquipUIUtil()
                // with no arguments. Any other height falls through to the invalid-arguments
                // error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.EquipUIUtil gen_ret = new IxdeZo.UI.EquipUIUtil();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.EquipUIUtil constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetEquipSpriteName_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // Static call, so the EquipInfo argument is in slot 1, not slot 2 as in
                    // instance wrappers. GetObject converts the slot value, and the cast fixes its
                    // type before the helper runs.
                    IxdeZo.Data.EquipInfo _equipData = (IxdeZo.Data.EquipInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.EquipInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetEquipSpriteName( _equipData );
                        // The returned string is pushed as one Lua value, which is why the
                        // callback returns 1.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Failures in argument conversion and in the helper both land here and reach Lua
                // as an error with the full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionSpriteName_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // Same pattern with a FashionInfo. The fashion helpers cast slot 1 to
                    // FashionInfo, while the equip helpers cast it to EquipInfo, so Lua must pass
                    // the matching kind of data.
                    IxdeZo.Data.FashionInfo _fashionData = (IxdeZo.Data.FashionInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.FashionInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetFashionSpriteName( _fashionData );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionFrameName_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // Like GetFashionSpriteName, this helper takes the FashionInfo from slot 1 and
                    // returns one string.
                    IxdeZo.Data.FashionInfo _fashionData = (IxdeZo.Data.FashionInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.FashionInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetFashionFrameName( _fashionData );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetEquipFrameSpriteName_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // This equip helper reads the same EquipInfo from slot 1 as
                    // GetEquipSpriteName, so one data object from Lua can feed both.
                    IxdeZo.Data.EquipInfo _equipData = (IxdeZo.Data.EquipInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.EquipInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetEquipFrameSpriteName( _equipData );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetEquipPosString_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // The EquipInfo from slot 1 feeds GetEquipPosString; its string result is
                    // pushed exactly as in the sprite-name helpers.
                    IxdeZo.Data.EquipInfo _equipData = (IxdeZo.Data.EquipInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.EquipInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetEquipPosString( _equipData );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFashionPosString_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // FashionInfo counterpart of GetEquipPosString, reading slot 1 and pushing one
                    // string.
                    IxdeZo.Data.FashionInfo _fashionData = (IxdeZo.Data.FashionInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.FashionInfo));
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetFashionPosString( _fashionData );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetColorString_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // EquipColor is read through the translator's out-parameter Get overload,
                    // which writes straight into the typed local with no cast.
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 1, out _color);
                    
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetColorString( _color );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetColoredString_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // The Color is taken from slot 1 and the text from slot 2, so Lua must pass
                    // the color first and the string second.
                    UnityEngine.Color _color;translator.Get(L, 1, out _color);
                    string _str = LuaAPI.lua_tostring(L, 2);
                    
                        // The helper's result is pushed back as a single Lua string.
                        string gen_ret = IxdeZo.UI.EquipUIUtil.GetColoredString( _color, _str );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetColorValue_xlua_st_(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
            {
                    // This reads the same EquipColor input as GetColorString, so one color from
                    // Lua can be turned into either a string or a Color value.
                    IxdeZo.Data.EquipColor _color;translator.Get(L, 1, out _color);
                    
                        UnityEngine.Color gen_ret = IxdeZo.UI.EquipUIUtil.GetColorValue( _color );
                        // The Color result goes out through the translator's Color-specific push,
                        // not the generic Push used for reference objects.
                        translator.PushUnityEngineColor(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
}
