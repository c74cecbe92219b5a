#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoDataHeroManagerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.HeroManager), L, translator, 0, 1, 2, 0 , -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "HeroTypeDic", _g_get_HeroTypeDic);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HeroIdDic", _g_get_HeroIdDic);
            
			Utils.EndObjectRegister(typeof(IxdeZo.Data.HeroManager), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.Data.HeroManager), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.HeroManager));
            
			
			Utils.EndClassRegister(typeof(IxdeZo.Data.HeroManager), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			try {
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					var gen_ret = new IxdeZo.Data.HeroManager();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.HeroManager constructor!");
            
        }
        
		
        
		
		
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.HeroManager gen_to_be_invoked = (IxdeZo.Data.HeroManager)translator.FastGetCSObj(L, 1);
            try {
                
			    gen_to_be_invoked.InitLocalData(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HeroTypeDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.HeroManager gen_to_be_invoked = (IxdeZo.Data.HeroManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.HeroTypeDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HeroIdDic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.HeroManager gen_to_be_invoked = (IxdeZo.Data.HeroManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.HeroIdDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

		
		
		
    }
}
