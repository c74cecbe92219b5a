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
    public class IxdeZoDataInterfaceIRoleBehaviorDataWrap 
    {
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(IxdeZo.DataInterface.IRoleBehaviorData), L, translator, 0, 2, 15, 0 , -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEnemy", _m_SetEnemy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRoleCpt", _m_SetRoleCpt);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleName", _g_get_RoleName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleType", _g_get_RoleType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleId", _g_get_RoleId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveSpeed", _g_get_MoveSpeed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelRadius", _g_get_ModelRadius);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ModelScale", _g_get_ModelScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AttackInterval", _g_get_AttackInterval);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsCrit", _g_get_IsCrit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasHitAoe", _g_get_HasHitAoe);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitAoeRange", _g_get_HitAoeRange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Skills", _g_get_Skills);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ALive", _g_get_ALive);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HpRatio", _g_get_HpRatio);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FightMode", _g_get_FightMode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShootRange", _g_get_ShootRange);
            
			Utils.EndObjectRegister(typeof(IxdeZo.DataInterface.IRoleBehaviorData), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.DataInterface.IRoleBehaviorData), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.DataInterface.IRoleBehaviorData));
            
			
			Utils.EndClassRegister(typeof(IxdeZo.DataInterface.IRoleBehaviorData), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            return LuaAPI.luaL_error(L, "IxdeZo.DataInterface.IRoleBehaviorData does not have a constructor!");
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetEnemy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
            try {
                
                
                
			    {
				    IxdeZo.Role.RoleCpt _roleCpt = (IxdeZo.Role.RoleCpt)translator.GetObject(L, 2, typeof(IxdeZo.Role.RoleCpt));
					
				    gen_to_be_invoked.SetEnemy( _roleCpt );
				    
			    }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetRoleCpt(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
            try {
                
                
                
			    {
				    IxdeZo.Role.RoleCpt _roleCpt = (IxdeZo.Role.RoleCpt)translator.GetObject(L, 2, typeof(IxdeZo.Role.RoleCpt));
					
				    gen_to_be_invoked.SetRoleCpt( _roleCpt );
				    
			    }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RoleName(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.RoleName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RoleType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RoleType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RoleId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RoleId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MoveSpeed(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.MoveSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ModelRadius(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ModelRadius);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ModelScale(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ModelScale);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AttackInterval(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.AttackInterval);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsCrit(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsCrit);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HasHitAoe(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasHitAoe);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HitAoeRange(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.HitAoeRange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Skills(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Skills);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ALive(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ALive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HpRatio(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.HpRatio);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FightMode(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.FightMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ShootRange(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.DataInterface.IRoleBehaviorData gen_to_be_invoked = (IxdeZo.DataInterface.IRoleBehaviorData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ShootRange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }

		
		
		
		
    }
}
