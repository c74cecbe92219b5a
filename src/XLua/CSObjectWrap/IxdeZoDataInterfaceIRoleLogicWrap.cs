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
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class IxdeZoDataInterfaceIRoleLogicWrap 
    {
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.DataInterface.IRoleLogic), L, translator, 0, 4, 0, 0 , -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GiveMeAHero", _m_GiveMeAHero);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GiveMeSomeMonster", _m_GiveMeSomeMonster);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessHit", _m_ProcessHit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallHelpers", _m_CallHelpers);
			
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.DataInterface.IRoleLogic), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.DataInterface.IRoleLogic), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.DataInterface.IRoleLogic));
            
			
			Utils.EndClassRegister(typeof(IxdeZo.DataInterface.IRoleLogic), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            return LuaAPI.luaL_error(L, "IxdeZo.DataInterface.IRoleLogic does not have a constructor!");
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GiveMeAHero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleLogic gen_to_be_invoked = (IxdeZo.DataInterface.IRoleLogic)translator.FastGetCSObj(L, 1);
            try {
                
                    IxdeZo.DataInterface.IRoleData gen_ret = gen_to_be_invoked.GiveMeAHero(  );
                    translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GiveMeSomeMonster(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleLogic gen_to_be_invoked = (IxdeZo.DataInterface.IRoleLogic)translator.FastGetCSObj(L, 1);
            try {
                
                    System.Collections.Generic.List<IxdeZo.DataInterface.IRoleData> gen_ret = gen_to_be_invoked.GiveMeSomeMonster(  );
                    translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProcessHit(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleLogic gen_to_be_invoked = (IxdeZo.DataInterface.IRoleLogic)translator.FastGetCSObj(L, 1);
            try {
                
                
                
			    {
				    IxdeZo.DataInterface.IRoleData _me = (IxdeZo.DataInterface.IRoleData)translator.GetObject(L, 2, typeof(IxdeZo.DataInterface.IRoleData));
				    IxdeZo.DataInterface.ISkillData _skill = (IxdeZo.DataInterface.ISkillData)translator.GetObject(L, 3, typeof(IxdeZo.DataInterface.ISkillData));
				    IxdeZo.DataInterface.IRoleData _enemy = (IxdeZo.DataInterface.IRoleData)translator.GetObject(L, 4, typeof(IxdeZo.DataInterface.IRoleData));
					
				    float _trajectoryTime = (float)LuaAPI.lua_tonumber(L, 5);
					
				    gen_to_be_invoked.ProcessHit( _me, _skill, _enemy, _trajectoryTime );
				    
			    }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CallHelpers(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleLogic gen_to_be_invoked = (IxdeZo.DataInterface.IRoleLogic)translator.FastGetCSObj(L, 1);
            try {
                
                
                
			    {
				    IxdeZo.DataInterface.IRoleData _self = (IxdeZo.DataInterface.IRoleData)translator.GetObject(L, 2, typeof(IxdeZo.DataInterface.IRoleData));
				    IxdeZo.DataInterface.ISkillData _skill = (IxdeZo.DataInterface.ISkillData)translator.GetObject(L, 3, typeof(IxdeZo.DataInterface.ISkillData));
					System.Collections.Generic.List<IxdeZo.DataInterface.IRoleData> _helpers;
				    gen_to_be_invoked.CallHelpers( _self, _skill, out _helpers );
				    translator.Push(L, _helpers);
					
					
				    
			    }
                
				
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
		
		
		
		
    }
}
