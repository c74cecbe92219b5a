/*
 * Exposes the static helpers of IxdeZo.UI.HeroUIUtil to Lua as functions on the class table; it
 * registers no instance methods, getters or setters. There is no self object, so each static
 * callback reads its arguments from slot 1 onward. It then calls the C# helper and pushes the
 * returned string as the single result. Where a helper accepts more than one argument shape, the
 * callback picks one by checking the argument count and Lua types in a fixed order. If nothing
 * matches, it raises a Lua error.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIHeroUIUtilWrap 
    {
        public IxdeZoUIHeroUIUtilWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All counts are zero, so instances of HeroUIUtil get no members from this wrapper.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.HeroUIUtil), L, translator, 0, 0, 0, 0, -1);
            
			
			
			
			
			
            Utils.EndObjectRegister(typeof(IxdeZo.UI.HeroUIUtil), L, translator, null, null, null, null, null);

            // The class count of 5 covers the four static functions plus the UnderlyingSystemType
            // entry registered below.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.HeroUIUtil), L, __CreateInstance, 5, 0, 0);
            
			
			// Static functions are called with a dot, e.g. HeroUIUtil.GetHeroTypeDes(t), so their
			// arguments start at slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetHeroTypeDes", _m_GetHeroTypeDes_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMatchTypeDes", _m_GetMatchTypeDes_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetHeroHeadIconName", _m_GetHeroHeadIconName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetHeadFrameSpriteName", _m_GetHeadFrameSpriteName_xlua_st_);
            
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.HeroUIUtil));
			
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.HeroUIUtil), L, translator);
        }

        /// <summary>
        /// Follows the same constructor rule as the other wrappers: only a call with no arguments
        /// creates an instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.HeroUIUtil gen_ret = new IxdeZo.UI.HeroUIUtil();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.HeroUIUtil constructor!");
            
        }
        
		
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHeroTypeDes_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The argument count drives which C# call is made. The one-argument form first checks
            // that slot 1 is assignable to HeroType before reading it.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                if(gen_param_count == 1&& translator.Assignable<IxdeZo.Data.HeroType>(L, 1)) 
                {
                    IxdeZo.Data.HeroType _heroType;translator.Get(L, 1, out _heroType);
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetHeroTypeDes( _heroType );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                // Two arguments select the colour form only when slot 2 is a Lua number.
                // GetHeroTypeDes(t, 3) matches here, but GetHeroTypeDes(t, "3") fails the type
                // test because a string is not a number, so it falls through to the
                // invalid-arguments error.
                if(gen_param_count == 2&& translator.Assignable<IxdeZo.Data.HeroType>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    IxdeZo.Data.HeroType _heroType;translator.Get(L, 1, out _heroType);
                    int _colorId = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetHeroTypeDes( _heroType, _colorId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.HeroUIUtil.GetHeroTypeDes!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMatchTypeDes_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                {
                    // With a single C# signature there is no count or type check here; slot 1 is
                    // read straight into a MatchedHeroType.
                    IxdeZo.Data.MatchedHeroType match;translator.Get(L, 1, out match);
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetMatchTypeDes( match );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHeroHeadIconName_xlua_st_(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // Both forms take one argument, so order decides. A value assignable to HeroInfo
                // is tried first, and slot 1 is tested as a HeroType only when that fails.
                if(gen_param_count == 1&& translator.Assignable<IxdeZo.Data.HeroInfo>(L, 1)) 
                {
                    IxdeZo.Data.HeroInfo heroInfo = (IxdeZo.Data.HeroInfo)translator.GetObject(L, 1, typeof(IxdeZo.Data.HeroInfo));
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetHeroHeadIconName( heroInfo );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<IxdeZo.Data.HeroType>(L, 1)) 
                {
                    IxdeZo.Data.HeroType type;translator.Get(L, 1, out type);
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetHeroHeadIconName( type );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when there is not exactly one argument, or when slot 1 fits neither HeroInfo
            // nor HeroType.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.HeroUIUtil.GetHeroHeadIconName!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHeadFrameSpriteName_xlua_st_(System.IntPtr L)
        {
            // No translator is needed here because level is a plain int read from slot 1. A
            // non-numeric value reads as 0 and is passed on as level 0.
            try {
                
                    int level = LuaAPI.xlua_tointeger(L, 1);
                    
                        System.String gen_ret = IxdeZo.UI.HeroUIUtil.GetHeadFrameSpriteName( level );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
