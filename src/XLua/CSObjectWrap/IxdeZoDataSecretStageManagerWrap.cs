/*
 * Exposes SecretStageManager instances to Lua through xLua. __Register fills a member table that
 * maps each Lua-visible name to one static callback, and a class table whose constructor is
 * __CreateInstance. When called, each callback finds the ObjectTranslator for its Lua state, takes
 * the manager from stack slot 1, converts any later slots to CLR values, calls the matching member
 * and pushes back zero or one result. Exceptions thrown inside a callback's try block are caught
 * and raised again as Lua errors carrying the exception text. The wrapper keeps no state of its
 * own; all data lives in the wrapped manager.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;
using LitJson;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Binds the public members of IxdeZo.Data.SecretStageManager to Lua. Each static entry point
    /// follows the lua_CSFunction contract: it reads its arguments from the Lua stack and returns
    /// how many results it pushed.
    /// </summary>
    public class IxdeZoDataSecretStageManagerWrap 
    {
        /// <summary>
        /// Must run once for a Lua state before any Lua code touches a SecretStageManager. It
        /// builds the per-instance member tables first, then the class table, and each Begin call
        /// must be closed by its matching End call before the next table is started.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Translators are kept per Lua state, so the one found here is the same one each
			// callback later looks up to convert values for this state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(IxdeZo.Data.SecretStageManager);
			// The trailing numbers size the tables being built: no metamethods, 22 methods, 8
			// getters and 8 setters. These match the registrations that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 22, 8, 8);
			
			// The Lua names are the same strings as the C# member names, so Lua code calls these
			// with colon syntax, for example manager:ChooseSecret(info), which puts the manager in
			// slot 1 and the argument in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitNewHeroData", _m_InitNewHeroData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnServerMessage", _m_OnServerMessage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HandlerLoginOrRefresh", _m_HandlerLoginOrRefresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetSecretData", _m_ResetSecretData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SelectTeamMate", _m_SelectTeamMate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChooseSecret", _m_ChooseSecret);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GoSecretFight", _m_GoSecretFight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PendingQuitSecret", _m_PendingQuitSecret);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "QuitSecret", _m_QuitSecret);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCommonReward", _m_GetCommonReward);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllCommonReward", _m_GetAllCommonReward);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TryGetIn", _m_TryGetIn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartSecret", _m_StartSecret);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSomeMonsters", _m_GetSomeMonsters);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSecretBoss", _m_GetSecretBoss);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSecretMonsterClear", _m_OnSecretMonsterClear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSecretBossClear", _m_OnSecretBossClear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Save", _m_Save);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Load", _m_Load);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadFromServer", _m_LoadFromServer);
			// Getters are looked up by property name when Lua reads a field, so
			// manager.CurrentMonsterWaves runs the matching _g_get_ callback instead of reading a
			// Lua table entry.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllSecretInfoList", _g_get_AllSecretInfoList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastTimeSecretInfo", _g_get_LastTimeSecretInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentSecretInfo", _g_get_CurrentSecretInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentMonsterWaves", _g_get_CurrentMonsterWaves);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsResetAvailable", _g_get_IsResetAvailable);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyTeammate", _g_get_MyTeammate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentTeamMate", _g_get_CurrentTeamMate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowJumpToReward", _g_get_ShowJumpToReward);
            
			// Setters use the same names as the getters; an assignment such as
			// manager.IsResetAvailable = true from Lua runs the matching _s_set_ callback with the
			// new value in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllSecretInfoList", _s_set_AllSecretInfoList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastTimeSecretInfo", _s_set_LastTimeSecretInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentSecretInfo", _s_set_CurrentSecretInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentMonsterWaves", _s_set_CurrentMonsterWaves);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsResetAvailable", _s_set_IsResetAvailable);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyTeammate", _s_set_MyTeammate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentTeamMate", _s_set_CurrentTeamMate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShowJumpToReward", _s_set_ShowJumpToReward);
            
			// No extra indexer, base-type or array functions are supplied; the five null arguments
			// leave those parts of the object registration empty.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			// The class table gets __CreateInstance as its constructor, one class-level field and
			// no static getters or setters.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			// Lets Lua code reach the System.Type of the wrapped class from the class table, for
			// example to pass it to APIs that take a Type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.SecretStageManager));
			
			// Closes the class registration opened above; until this call the class table is not
			// complete for Lua code.
			Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // The translator is looked up again on every call rather than stored, so the callback
            // works for whichever Lua state invoked it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Exactly one value on the stack is the only accepted shape, because the
                // parameterless constructor takes no Lua arguments. A call with any extra argument
                // skips this branch and ends in the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.Data.SecretStageManager __gen_ret = new IxdeZo.Data.SecretStageManager();
                    // The new manager is handed to the translator, which places a Lua value
                    // referring to it on the stack; returning 1 tells Lua that one result is
                    // waiting there.
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // An exception thrown by the constructor becomes a Lua error whose message starts
                // with "c# exception:" followed by the exception's text.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // luaL_error raises a Lua error and does not return normally; the return statement
            // only satisfies the C# signature. It is reached whenever the argument count check
            // above fails.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.SecretStageManager constructor!");
            
        }
        
        /// <summary>
        /// Takes no Lua arguments beyond the manager itself and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds the receiver supplied by colon-call syntax. The translator returns the
            // C# object behind that Lua value, and the cast fixes its type for the call below.
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // The wrapper adds no checks of its own; any precondition on the manager's state
                // is left to InitLocalData itself.
                gen_to_be_invoked.InitLocalData(  );
                
                
                
                // Returning 0 means the Lua caller receives no values from this call.
                return 0;
            } catch(System.Exception gen_e) {
                // Every method wrapper ends the same way: the exception text, including its type
                // and stack trace from ToString, is put into the Lua error message so a Lua-side
                // handler such as pcall can see it.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Called with no arguments; any listeners it sets up belong to the manager, not to
                // this wrapper.
                gen_to_be_invoked.InitEventListener(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitNewHeroData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // A plain forwarding call with no arguments and no result.
                gen_to_be_invoked.InitNewHeroData(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnServerMessage(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 is read as a string through the Lua API; a Lua number in this slot
                    // comes through as its text form, because lua_tostring converts numbers.
                    string pattern = LuaAPI.lua_tostring(L, 2);
                    // Slot 3 is converted by the translator to a JsonData. The two arguments are
                    // read in stack order, so Lua must pass the pattern first and the node second.
                    LitJson.JsonData node = (LitJson.JsonData)translator.GetObject(L, 3, typeof(LitJson.JsonData));
                    
                    // Returns nothing to Lua. Whatever the manager does with the message happens
                    // inside OnServerMessage, not in this wrapper.
                    gen_to_be_invoked.OnServerMessage( pattern, node );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HandlerLoginOrRefresh(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // With this method the JSON node sits in slot 2 rather than slot 3, since
                    // there is no pattern argument ahead of it.
                    LitJson.JsonData node = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    // Forwards only the node; the wrapper neither checks nor reshapes the JSON
                    // before the call.
                    gen_to_be_invoked.HandlerLoginOrRefresh( node );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetSecretData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // No arguments are read, so any extra values a Lua caller passes after the manager
                // are ignored.
                gen_to_be_invoked.ResetSecretData(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SelectTeamMate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // The translator converts slot 2 to a FriendInfo; a Lua value that is not a
                    // FriendInfo is handled by the translator, not checked here.
                    IxdeZo.Data.FriendInfo team_mate = (IxdeZo.Data.FriendInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.FriendInfo));
                    
                    // Forwards the teammate and pushes nothing back; Lua can read the result later
                    // through the MyTeammate or CurrentTeamMate getters.
                    gen_to_be_invoked.SelectTeamMate( team_mate );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChooseSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 must hold a TeamSecretInfo; the same conversion is used by every
                    // method here that takes one.
                    IxdeZo.Data.TeamSecretInfo secret_info = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
                    
                    // Forwards the chosen info; any record of the choice the manager keeps is not
                    // visible from this wrapper.
                    gen_to_be_invoked.ChooseSecret( secret_info );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GoSecretFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Same conversion as ChooseSecret: slot 2 becomes the TeamSecretInfo passed to
                    // the fight call.
                    IxdeZo.Data.TeamSecretInfo teamSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
                    
                    // The call returns nothing to Lua, so a Lua caller cannot tell from the return
                    // value whether the fight began.
                    gen_to_be_invoked.GoSecretFight( teamSecretInfo );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PendingQuitSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // No arguments and no result; the wrapper only relays the call to
                // PendingQuitSecret.
                gen_to_be_invoked.PendingQuitSecret(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_QuitSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Like PendingQuitSecret, this relays a call with no arguments and no result.
                gen_to_be_invoked.QuitSecret(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetCommonReward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 supplies the TeamSecretInfo whose reward list is requested.
                    IxdeZo.Data.TeamSecretInfo teamSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
                    
                    // The returned list is pushed through the translator as a CLR object, so Lua
                    // receives one value, not an unpacked sequence of rewards.
                    System.Collections.Generic.List<IxdeZo.Data.CommonRewardData> __gen_ret = gen_to_be_invoked.GetCommonReward( teamSecretInfo );
                    translator.Push(L, __gen_ret);
                    // Returning 1 marks the pushed list as the call's only result.
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetAllCommonReward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Takes the same single TeamSecretInfo argument as GetCommonReward and hands
                    // back a list of the same type.
                    IxdeZo.Data.TeamSecretInfo teamSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
                    
                    System.Collections.Generic.List<IxdeZo.Data.CommonRewardData> __gen_ret = gen_to_be_invoked.GetAllCommonReward( teamSecretInfo );
                    // The list goes back to Lua the same way as in GetCommonReward: one pushed
                    // value and a return count of 1.
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TryGetIn(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // The bool result is pushed directly as a Lua boolean, so Lua code can test it
                    // without any further conversion.
                    bool __gen_ret = gen_to_be_invoked.TryGetIn(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    // One value, true or false, is left on the stack for the Lua caller.
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StartSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 supplies the TeamSecretInfo to start; the wrapper returns nothing.
                    IxdeZo.Data.TeamSecretInfo teamSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
                    
                    gen_to_be_invoked.StartSecret( teamSecretInfo );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSomeMonsters(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // No arguments beyond the manager; the returned MonsterInfo list is pushed as
                    // one value.
                    System.Collections.Generic.List<IxdeZo.Data.MonsterInfo> __gen_ret = gen_to_be_invoked.GetSomeMonsters(  );
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSecretBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Has the same shape as GetSomeMonsters, a list of MonsterInfo with no
                    // arguments, but calls GetSecretBoss.
                    System.Collections.Generic.List<IxdeZo.Data.MonsterInfo> __gen_ret = gen_to_be_invoked.GetSecretBoss(  );
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnSecretMonsterClear(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Relays the monster-clear event with no arguments and no result.
                gen_to_be_invoked.OnSecretMonsterClear(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnSecretBossClear(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Relays the boss-clear event with no arguments and no result.
                gen_to_be_invoked.OnSecretBossClear(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Save(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Save takes nothing from Lua and returns nothing to it.
                gen_to_be_invoked.Save(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Load(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Load takes nothing from Lua; reading data from the server goes through
                // LoadFromServer below instead.
                gen_to_be_invoked.Load(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadFromServer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                {
                    // Slot 2 is converted to the JsonData payload that the manager loads from.
                    LitJson.JsonData data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    // Forwards the payload and returns nothing; what LoadFromServer does with the
                    // data is decided inside the manager.
                    gen_to_be_invoked.LoadFromServer( data );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        /// <summary>
        /// Property getters receive only the manager in slot 1 and push exactly one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AllSecretInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Unlike the method wrappers, getters fetch the receiver inside the try block, so
                // a failure while resolving slot 1 also becomes a Lua error.
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // The list is pushed through the translator as a CLR object, not turned into a
                    // Lua table.
                    translator.Push(L, gen_to_be_invoked.AllSecretInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no exception was thrown, so a successful read always yields
            // exactly one value.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LastTimeSecretInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // The TeamSecretInfo is pushed through the translator like any other CLR
                    // object.
                    translator.Push(L, gen_to_be_invoked.LastTimeSecretInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentSecretInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // Pushed the same way as LastTimeSecretInfo; both properties hold the same
                    // TeamSecretInfo type.
                    translator.Push(L, gen_to_be_invoked.CurrentSecretInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentMonsterWaves(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // The wave count goes to Lua as an integer value, not as an object reference.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CurrentMonsterWaves);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsResetAvailable(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // Pushed as a native Lua boolean, matching the setter below, which reads it
                    // back with Lua truth rules.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsResetAvailable);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MyTeammate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // MyTeammate is pushed as a FriendInfo object through the translator.
                    translator.Push(L, gen_to_be_invoked.MyTeammate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentTeamMate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                    // CurrentTeamMate holds a TeamPlayerInfo, a different type from the FriendInfo
                    // held by MyTeammate, so the two properties are not interchangeable from Lua.
                    translator.Push(L, gen_to_be_invoked.CurrentTeamMate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ShowJumpToReward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // The Action stored in ShowJumpToReward is pushed through the translator so Lua
                // code can read it back.
                translator.Push(L, gen_to_be_invoked.ShowJumpToReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        /// <summary>
        /// Setters read the manager from slot 1 and the new value from slot 2, and push nothing
        /// back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AllSecretInfoList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Slot 2 must convert to a List of TeamSecretInfo; this whole list then replaces
                // the manager's AllSecretInfoList.
                gen_to_be_invoked.AllSecretInfoList = (System.Collections.Generic.List<IxdeZo.Data.TeamSecretInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.TeamSecretInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 tells Lua that the assignment produced no values.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_LastTimeSecretInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Assigns whatever TeamSecretInfo the translator produces from slot 2 directly to
                // the property.
                gen_to_be_invoked.LastTimeSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CurrentSecretInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Same conversion as LastTimeSecretInfo; the setter does not compare it with any
                // other stored info.
                gen_to_be_invoked.CurrentSecretInfo = (IxdeZo.Data.TeamSecretInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamSecretInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CurrentMonsterWaves(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // The Lua number in slot 2 is read as an integer and assigned with no range check
                // in this wrapper.
                gen_to_be_invoked.CurrentMonsterWaves = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_IsResetAvailable(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Uses Lua truth rules: only nil and false give false, so assigning 0 or an empty
                // string from Lua sets IsResetAvailable to true.
                gen_to_be_invoked.IsResetAvailable = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MyTeammate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to a FriendInfo, the same type the MyTeammate getter pushes.
                gen_to_be_invoked.MyTeammate = (IxdeZo.Data.FriendInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.FriendInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CurrentTeamMate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to a TeamPlayerInfo; passing a FriendInfo here would have to
                // pass through the translator's conversion for that type.
                gen_to_be_invoked.CurrentTeamMate = (IxdeZo.Data.TeamPlayerInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.TeamPlayerInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ShowJumpToReward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SecretStageManager gen_to_be_invoked = (IxdeZo.Data.SecretStageManager)translator.FastGetCSObj(L, 1);
                // The translator turns the value in slot 2 into a System.Action, so a Lua function
                // stored here can later be invoked from C# as a plain delegate.
                gen_to_be_invoked.ShowJumpToReward = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
