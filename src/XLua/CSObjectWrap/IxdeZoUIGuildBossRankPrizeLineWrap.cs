/*
 * Exposes IxdeZo.UI.GuildBossRankPrizeLine to Lua with a no-argument constructor and a single
 * instance method, Init. __Register sets up an instance table holding only Init, and a class table
 * holding the constructor and UnderlyingSystemType. The Init callback reads the reward data and
 * the current rank from the Lua stack and forwards both to the C# object.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIGuildBossRankPrizeLineWrap 
    {
        public IxdeZoUIGuildBossRankPrizeLineWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts declare one method and no getters or setters, matching the single Init
            // registration below.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.GuildBossRankPrizeLine), L, translator, 0, 1, 0, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", (XLua.LuaDLL.lua_CSFunction)_m_Init);
			
			
			
			
			
            Utils.EndObjectRegister(typeof(IxdeZo.UI.GuildBossRankPrizeLine), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(IxdeZo.UI.GuildBossRankPrizeLine), L, __CreateInstance, 1, 0, 0);
            
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.GuildBossRankPrizeLine));
			
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.GuildBossRankPrizeLine), L, translator);
        }

        /// <summary>
        /// A stack height of 1 is just the class table, so only a bare GuildBossRankPrizeLine()
        /// call constructs an object. Passing any argument leads to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.GuildBossRankPrizeLine gen_ret = new IxdeZo.UI.GuildBossRankPrizeLine();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.GuildBossRankPrizeLine constructor!");
            
        }
        
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.GuildBossRankPrizeLine gen_to_be_invoked = (IxdeZo.UI.GuildBossRankPrizeLine)translator.FastGetCSObj(L, 1);
            
            try {
                
                    // Slot 2 is converted to GuildBossRankRewardData by the translator, and slot 3
                    // is read as an int rank. For example, line:Init(data, 3) passes rank 3, while
                    // a non-numeric rank reads as 0.
                    IxdeZo.Data.GuildBossRankRewardData _data = (IxdeZo.Data.GuildBossRankRewardData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GuildBossRankRewardData));
                        
                    
                    {
                        int _curRank = LuaAPI.xlua_tointeger(L, 3);
                        
                        gen_to_be_invoked.Init( _data, _curRank );
                            
                        
                        
                        
                        return 0;
                    }
                    
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
        
        
        
	}
}
