/*
 * Exposes IxdeZo.Stage.StageShell to Lua through xLua. __Register fills the instance method,
 * getter and setter tables and then the class table, and each private static callback bridges one
 * Lua access to one StageShell member or to its constructor. Every callback finds the
 * ObjectTranslator for the Lua state it was called on, and the member callbacks read the
 * StageShell from stack slot 1 and convert any further slots to C# values. They then invoke the
 * member and push any result. Exceptions caught inside each try block come back to Lua as errors
 * prefixed with "c# exception:", which Lua's pcall can catch. No callback keeps state between
 * calls, and none of them can run until __Register has been called for that state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for IxdeZo.Stage.StageShell. Every entry point is static, takes the Lua state
    /// and returns how many results it pushed. Lua scripts use the exact registered names,
    /// including spellings like m_PendingExitSecrect and StartFightGhostEnemey. Renaming a C#
    /// member means changing both the string key and the member access here.
    /// </summary>
    public class IxdeZoStageStageShellWrap 
    {
        /// <summary>
        /// Instances hold no fields. Every callback below is static and takes all of its input from
        /// the Lua stack and from the translator found for that state.
        /// </summary>
        public IxdeZoStageStageShellWrap()
        {
        }
        
        /// <summary>
        /// Builds the bindings on one Lua state in a fixed order: instance methods, then getters,
        /// then setters, then EndObjectRegister, and only after that the class table. Each
        /// RegisterFunc pairs a Lua-visible string key with the callback that runs for it. Pointing
        /// a key at the wrong callback would make scripts run a different member under a familiar
        /// name, and nothing here checks the pairing.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator belongs to the Lua state, so it is looked up from the pool by L here
            // and again in every callback rather than being kept in a field.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts after the leading 0 match the registrations that follow: 40 method
            // entries, 33 getters and 28 setters. Adding or removing a RegisterFunc line means
            // changing the matching count as well. No metamethods are registered, which matches
            // the leading 0. The trailing -1 is passed through as the type id argument.
            Utils.BeginObjectRegister(typeof(IxdeZo.Stage.StageShell), L, translator, 0, 40, 33, 28, -1);
            // Method entries. Each callback reads self from slot 1, so Lua must use colon syntax,
            // as in shell:Start(). A dot call with no arguments leaves slot 1 empty. Of the 40
            // entries, only GetChallengeAvailable and CanBeInvaded hand a value back to Lua.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChallengeAvailable", _m_GetChallengeAvailable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Initialize", _m_Initialize);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddFriendHero", _m_AddFriendHero);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartSecret", _m_StartSecret);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PendingExitSecret", _m_PendingExitSecret);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExitSecret", _m_ExitSecret);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableAutoSkill", _m_EnableAutoSkill);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DisableAutoSkill", _m_DisableAutoSkill);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestAGhost", _m_RequestAGhost);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGetGhostResponse", _m_OnGetGhostResponse);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddGhostHero", _m_AddGhostHero);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveCurrentGhost", _m_RemoveCurrentGhost);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGhostHeroClick", _m_OnGhostHeroClick);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartFightGhostEnemey", _m_StartFightGhostEnemey);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartDefendGhostEnemey", _m_StartDefendGhostEnemey);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanBeInvaded", _m_CanBeInvaded);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetGame", _m_ResetGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PauseGame", _m_PauseGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResumeGame", _m_ResumeGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnChatRoomShow", _m_OnChatRoomShow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnChatRoomClose", _m_OnChatRoomClose);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopHeroAI", _m_StopHeroAI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartHeroAI", _m_StartHeroAI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopMonsterAI", _m_StopMonsterAI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartMonsterAI", _m_StartMonsterAI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UseHeroSkill", _m_UseHeroSkill);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearAllMonsters", _m_ClearAllMonsters);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartBossFight", _m_StartBossFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartDungeonBossFight", _m_StartDungeonBossFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartPVPFight", _m_StartPVPFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartSecretBossFight", _m_StartSecretBossFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartGuildBossFight", _m_StartGuildBossFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartWorldBossFight", _m_StartWorldBossFight);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SwitchVisualScene", _m_SwitchVisualScene);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SwitchSceneOnHeroDead", _m_SwitchSceneOnHeroDead);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SwitchSceneOnHeroRevive", _m_SwitchSceneOnHeroRevive);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGotoNextRoom", _m_OnGotoNextRoom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnEnemyBorn", _m_OnEnemyBorn);
            
			
			// Getter entries. Five keys here have no setter below: Playing, PendingAnyBoss,
			// PendingBoss, GuildBossFightCountDown and WorldBossFightCountDown. That accounts for
			// 33 getters against 28 setters, and it means Lua has no registered way to assign
			// those five.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleManagerLogic", _g_get_RoleManagerLogic);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Playing", _g_get_Playing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PendingAnyBoss", _g_get_PendingAnyBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PendingBoss", _g_get_PendingBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GuildBossFightCountDown", _g_get_GuildBossFightCountDown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WorldBossFightCountDown", _g_get_WorldBossFightCountDown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingSecretBoss", _g_get_m_PendingSecretBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingBoss", _g_get_m_PendingBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingBossCountDown", _g_get_m_PendingBossCountDown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingDungeonBoss", _g_get_m_PendingDungeonBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingPVPEnemey", _g_get_m_PendingPVPEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingInvadingGhostEnemey", _g_get_m_PendingInvadingGhostEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingGhostEnemey", _g_get_m_PendingGhostEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingGuildBoss", _g_get_m_PendingGuildBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingWorldBoss", _g_get_m_PendingWorldBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnemyPosList", _g_get_EnemyPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsStart", _g_get_IsStart);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GamePaused", _g_get_GamePaused);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pendingStartSecret", _g_get_m_pendingStartSecret);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentStageType", _g_get_CurrentStageType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingExitSecrect", _g_get_m_PendingExitSecrect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowBossIntroFlag", _g_get_ShowBossIntroFlag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_PendingEnemyBorn", _g_get_m_PendingEnemyBorn);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingBoss", _g_get_m_FightingBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingDungeonBoss", _g_get_m_FightingDungeonBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingPVPEnemey", _g_get_m_FightingPVPEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingMonsterGroup", _g_get_m_FightingMonsterGroup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingSecretMonsterGroup", _g_get_m_FightingSecretMonsterGroup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingSecretBoss", _g_get_m_FightingSecretBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_InvadingGhostEnemey", _g_get_m_InvadingGhostEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_DefendingGhostEnemey", _g_get_m_DefendingGhostEnemey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingGuildBoss", _g_get_m_FightingGuildBoss);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_FightingWorldBoss", _g_get_m_FightingWorldBoss);
            
			// Setter entries. Each key is spelled exactly like its getter above, so one Lua field
			// name both reads and writes the same member. For example, m_PendingExitSecrect must
			// keep that spelling in both places.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RoleManagerLogic", _s_set_RoleManagerLogic);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingSecretBoss", _s_set_m_PendingSecretBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingBoss", _s_set_m_PendingBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingBossCountDown", _s_set_m_PendingBossCountDown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingDungeonBoss", _s_set_m_PendingDungeonBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingPVPEnemey", _s_set_m_PendingPVPEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingInvadingGhostEnemey", _s_set_m_PendingInvadingGhostEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingGhostEnemey", _s_set_m_PendingGhostEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingGuildBoss", _s_set_m_PendingGuildBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingWorldBoss", _s_set_m_PendingWorldBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EnemyPosList", _s_set_EnemyPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsStart", _s_set_IsStart);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GamePaused", _s_set_GamePaused);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pendingStartSecret", _s_set_m_pendingStartSecret);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentStageType", _s_set_CurrentStageType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingExitSecrect", _s_set_m_PendingExitSecrect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShowBossIntroFlag", _s_set_ShowBossIntroFlag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_PendingEnemyBorn", _s_set_m_PendingEnemyBorn);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingBoss", _s_set_m_FightingBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingDungeonBoss", _s_set_m_FightingDungeonBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingPVPEnemey", _s_set_m_FightingPVPEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingMonsterGroup", _s_set_m_FightingMonsterGroup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingSecretMonsterGroup", _s_set_m_FightingSecretMonsterGroup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingSecretBoss", _s_set_m_FightingSecretBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_InvadingGhostEnemey", _s_set_m_InvadingGhostEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_DefendingGhostEnemey", _s_set_m_DefendingGhostEnemey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingGuildBoss", _s_set_m_FightingGuildBoss);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_FightingWorldBoss", _s_set_m_FightingWorldBoss);
            
			// Closes the instance registration. All five trailing arguments are null, so no custom
			// indexer or array-indexer functions are attached beyond the tables filled above.
			Utils.EndObjectRegister(typeof(IxdeZo.Stage.StageShell), L, translator, null, null,
			    null, null, null);

            // Opens the class table with __CreateInstance as the constructor callback. The counts
            // 1, 0, 0 match the single class field registered next and the absence of static
            // getters and setters.
            Utils.BeginClassRegister(typeof(IxdeZo.Stage.StageShell), L, __CreateInstance, 1, 0, 0);
			
            // Lets Lua read the System.Type of StageShell from the class table under this key. It
            // is the one class field counted in BeginClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Stage.StageShell));
			
			Utils.EndClassRegister(typeof(IxdeZo.Stage.StageShell), L, translator);
        }
        
		/// <summary>
		/// Constructor callback, marked, like every callback here, with MonoPInvokeCallback so
		/// native Lua code can call this static method in ahead-of-time compiled builds. Only the
		/// argument-free form builds a StageShell. Any other call reaches the "invalid arguments"
		/// error at the end.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                // One stack slot means the constructor was called with no arguments of its own.
                // For example, CS.IxdeZo.Stage.StageShell() has one slot, while
                // CS.IxdeZo.Stage.StageShell(5) has two, skips this branch and falls through to
                // the error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.Stage.StageShell gen_ret = new IxdeZo.Stage.StageShell();
					// The new instance is pushed as the single result, which is why the branch
					// returns 1.
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception thrown by the StageShell constructor becomes a Lua error. Its text
                // is the prefix followed by the exception's ToString output, which includes the
                // exception type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not one, so no instance is created and Lua
            // receives an error naming the constructor.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Stage.StageShell constructor!");
            
        }
        
		/// <summary>
		/// Returns GetChallengeAvailable's bool to Lua as one boolean. Self is fetched before the
		/// try block, so only the call and the push are covered by the catch.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetChallengeAvailable(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj returns the C# object behind the value at slot 1, and the cast assumes
            // that object is a StageShell. The same pattern opens every method callback below.
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    bool gen_ret = gen_to_be_invoked.GetChallengeAvailable(  );
                    // The C# bool is pushed as a Lua boolean, so Lua code can test the result
                    // directly, as in if shell:GetChallengeAvailable() then.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Hands Initialize one callback built from the second Lua argument. The translator wraps
        /// it as System.Action&lt;float&gt;, so C# code holding the delegate can call back into Lua
        /// with a single float. Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Initialize(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    // The conversion runs inside the try. If it throws, the exception is reported
                    // as a "c# exception:" error and Initialize is never called.
                    System.Action<float> _action = translator.GetDelegate<System.Action<float>>(L, 2);
                    
                    gen_to_be_invoked.Initialize( _action );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls Start with no arguments. The argument count is not checked, so extra Lua arguments
        /// are ignored; for example, shell:Start(1) does the same as shell:Start().
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Start(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.Start(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls AddFriendHero with nothing read past self. The callback returns zero results, so a
        /// Lua expression that uses the call's value sees nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddFriendHero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.AddFriendHero(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartSecret. Lua can also read and write m_pendingStartSecret directly through the
        /// getter and setter registered for it, and that assignment does not pass through this
        /// method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartSecret(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls PendingExitSecret. The boolean Lua can read and write under m_PendingExitSecrect
        /// is a separate key with a different spelling, so searching scripts for one name will not
        /// find the other.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PendingExitSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.PendingExitSecret(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls ExitSecret with no arguments. Any exception it throws inside the try reaches Lua
        /// as an error, and zero results are returned on success.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ExitSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.ExitSecret(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls EnableAutoSkill. Enabling and disabling are two separate registered entries, and
        /// neither takes a flag argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EnableAutoSkill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.EnableAutoSkill(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls DisableAutoSkill, the counterpart of EnableAutoSkill. Like it, it reads nothing
        /// past self and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DisableAutoSkill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.DisableAutoSkill(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls RequestAGhost with no arguments and returns nothing to Lua, so the call gives
        /// scripts no result to inspect.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RequestAGhost(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.RequestAGhost(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes the value at slot 2 to OnGetGhostResponse and returns zero results. Slots beyond
        /// 2 are not read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGetGhostResponse(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                // Slot 2 is converted to IxdeZo.GetGhostResponse inside the try, so a failed
                // conversion is reported to Lua as an error rather than escaping.
                IxdeZo.GetGhostResponse response = (IxdeZo.GetGhostResponse)translator.GetObject(L, 2, typeof(IxdeZo.GetGhostResponse));
                
                {
                    
                    gen_to_be_invoked.OnGetGhostResponse( response );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes slot 2 to AddGhostHero. The conversion target is the IRoleBehaviorData interface
        /// type, not a concrete class.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddGhostHero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                // Slot 2 must convert to IxdeZo.DataInterface.IRoleBehaviorData. Conversion
                // happens before AddGhostHero runs, inside the try.
                IxdeZo.DataInterface.IRoleBehaviorData heroBehaviorData = (IxdeZo.DataInterface.IRoleBehaviorData)translator.GetObject(L, 2, typeof(IxdeZo.DataInterface.IRoleBehaviorData));
                
                {
                    
                    gen_to_be_invoked.AddGhostHero( heroBehaviorData );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls RemoveCurrentGhost with nothing read past self, and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RemoveCurrentGhost(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.RemoveCurrentGhost(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnGhostHeroClick. Nothing past self is read, and nothing is pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGhostHeroClick(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.OnGhostHeroClick(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartFightGhostEnemey under the registered key of the same spelling. It takes no
        /// arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartFightGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartFightGhostEnemey(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartDefendGhostEnemey under the key of the same spelling. Like the other
        /// no-argument wrappers, it reports any exception from the call as a "c# exception:" error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartDefendGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartDefendGhostEnemey(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns CanBeInvaded's bool as one Lua boolean. It is the only method entry besides
        /// GetChallengeAvailable whose callback returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CanBeInvaded(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    bool gen_ret = gen_to_be_invoked.CanBeInvaded(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls ResetGame with no arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ResetGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.ResetGame(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls Update once per Lua call. Nothing in this binding schedules it, so it runs only
        /// when a script calls shell:Update().
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Update(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.Update(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls PauseGame. GamePaused also has a registered setter, so Lua can change that flag
        /// directly without calling PauseGame or ResumeGame.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PauseGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.PauseGame(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls ResumeGame, the counterpart of PauseGame. It reads nothing past self and returns
        /// zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ResumeGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.ResumeGame(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnChatRoomShow with no arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnChatRoomShow(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.OnChatRoomShow(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnChatRoomClose, the counterpart of OnChatRoomShow. It takes no arguments and
        /// returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnChatRoomClose(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.OnChatRoomClose(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StopHeroAI. Stopping and starting hero AI are two separate entries, and neither
        /// takes a parameter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StopHeroAI(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StopHeroAI(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartHeroAI with no arguments. Any exception inside the try becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartHeroAI(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartHeroAI(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StopMonsterAI. Monster AI has its own stop and start pair, separate from the hero
        /// AI entries.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StopMonsterAI(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StopMonsterAI(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartMonsterAI with nothing read past self, and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartMonsterAI(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartMonsterAI(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes the skill data at slot 2 to UseHeroSkill and returns zero results. Slot 2 is the
        /// only argument read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UseHeroSkill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                // Slot 2 must convert to IxdeZo.Skill.RoleSkillData. This and Initialize,
                // OnGetGhostResponse, AddGhostHero and StartSecretBossFight are the only methods
                // here that read past self.
                IxdeZo.Skill.RoleSkillData skillData = (IxdeZo.Skill.RoleSkillData)translator.GetObject(L, 2, typeof(IxdeZo.Skill.RoleSkillData));
                
                {
                    
                    gen_to_be_invoked.UseHeroSkill( skillData );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls ClearAllMonsters with no arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearAllMonsters(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.ClearAllMonsters(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartBossFight with no arguments. StartBossFight, StartDungeonBossFight,
        /// StartPVPFight, StartGuildBossFight and StartWorldBossFight all use this same
        /// zero-argument shape; StartSecretBossFight is the one that checks its arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartBossFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartBossFight(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartDungeonBossFight. Nothing past self is read, and nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartDungeonBossFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartDungeonBossFight(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartPVPFight under the key "StartPVPFight", with no arguments and zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartPVPFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartPVPFight(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Chooses between two call forms by argument count and type.
        /// shell:StartSecretBossFight(true) leaves two slots with a boolean in slot 2, so it passes
        /// true. shell:StartSecretBossFight() leaves one slot, so it passes false. A second
        /// argument of any other Lua type, including nil or a number, matches neither branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartSecretBossFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            // The argument count is read before the try and drives both branches below.
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
            
                // The type check is strict: only a real Lua boolean passes. A truthy number or
                // string in slot 2 does not select this form.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    bool bGiveUp = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.StartSecretBossFight( bGiveUp );
                    
                    return 0;
                }
                // With only self on the stack, the callback supplies false itself, so the
                // one-argument Lua call and StartSecretBossFight(false) behave the same.
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.StartSecretBossFight( false );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither form matches. For example, shell:StartSecretBossFight(1) or
            // shell:StartSecretBossFight(nil) ends here with an "invalid arguments" error, and the
            // C# method is not called.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Stage.StageShell.StartSecretBossFight!");
            
        }
        
        /// <summary>
        /// Calls StartGuildBossFight with no arguments. GuildBossFightCountDown is exposed
        /// separately as a read-only getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartGuildBossFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartGuildBossFight(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls StartWorldBossFight with no arguments. WorldBossFightCountDown is exposed
        /// separately as a read-only getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartWorldBossFight(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.StartWorldBossFight(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls SwitchVisualScene with nothing read past self, and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SwitchVisualScene(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.SwitchVisualScene(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls SwitchSceneOnHeroDead with no arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SwitchSceneOnHeroDead(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.SwitchSceneOnHeroDead(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls SwitchSceneOnHeroRevive, the counterpart of the hero-dead entry. It takes no
        /// arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SwitchSceneOnHeroRevive(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.SwitchSceneOnHeroRevive(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnGotoNextRoom with no arguments and returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnGotoNextRoom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.OnGotoNextRoom(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Calls OnEnemyBorn. The m_PendingEnemyBorn flag is a separate readable and writable key,
        /// so scripts can set it without calling this method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnEnemyBorn(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.OnEnemyBorn(  );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads RoleManagerLogic and pushes it through the translator's general object path. In
        /// this getter and all the getters below, self is fetched inside the try, so a failed
        /// lookup is also turned into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RoleManagerLogic(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                // translator.Push handles object and interface values. The bool and number getters
                // below use the direct Lua push calls instead.
                translator.Push(L, gen_to_be_invoked.RoleManagerLogic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua: Playing has no setter registered. The C# bool arrives as a Lua
        /// boolean, and the callback returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Playing(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Playing);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PendingAnyBoss is read-only here and pushed as a Lua boolean. None of the writable
        /// m_Pending flags is written through this key.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PendingAnyBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.PendingAnyBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// PendingBoss is a read-only key distinct from the writable m_PendingBoss. Scripts that
        /// assign m_PendingBoss do not assign through this key.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PendingBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.PendingBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GuildBossFightCountDown is pushed with lua_pushnumber, so Lua receives a plain number.
        /// The key has no setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GuildBossFightCountDown(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                // lua_pushnumber takes a double, so the value reaches Lua as a floating-point
                // number rather than through the integer push used for m_PendingBossCountDown.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.GuildBossFightCountDown);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// WorldBossFightCountDown is read-only and is pushed with lua_pushnumber, the same way as
        /// the guild countdown.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_WorldBossFightCountDown(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.WorldBossFightCountDown);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingSecretBoss as a Lua boolean. The matching setter converts by Lua
        /// truthiness, so a value written through it reads back here as true or false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingSecretBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingSecretBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads the writable m_PendingBoss flag as a Lua boolean. It is separate from the
        /// read-only PendingBoss key.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingBossCountDown through the integer push, unlike the two countdown getters
        /// that use lua_pushnumber. For example, a field value of 3 reaches Lua as 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingBossCountDown(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.m_PendingBossCountDown);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingDungeonBoss as a Lua boolean, with one result pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingDungeonBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingDungeonBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingPVPEnemey, spelled as registered, as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingPVPEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingPVPEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingInvadingGhostEnemey as a Lua boolean. The related m_InvadingGhostEnemey
        /// flag is a separate key.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingInvadingGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingInvadingGhostEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingGhostEnemey as a Lua boolean. It is distinct from
        /// m_PendingInvadingGhostEnemey, though the two names differ only by one word.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingGhostEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingGuildBoss as a Lua boolean, with one result pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingGuildBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingGuildBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingWorldBoss as a Lua boolean, with one result pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingWorldBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingWorldBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads EnemyPosList and pushes it through the translator's object path rather than a
        /// number or boolean push. The setter below converts a Lua value back to
        /// List&lt;UnityEngine.Vector3&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EnemyPosList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.EnemyPosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads IsStart as a Lua boolean. The key also has a setter, so Lua can change it
        /// directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsStart(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsStart);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads GamePaused as a Lua boolean. The flag is writable from Lua as well as being
        /// affected by whatever PauseGame and ResumeGame do.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GamePaused(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.GamePaused);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_pendingStartSecret, whose lowercase p is part of the key, as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pendingStartSecret(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_pendingStartSecret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads the StageShell.StageType enum value and pushes it through the translator. The
        /// setter converts the value back with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CurrentStageType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrentStageType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingExitSecrect, whose spelling differs from the PendingExitSecret method, as
        /// a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingExitSecrect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingExitSecrect);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads ShowBossIntroFlag as a Lua boolean, with one result pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ShowBossIntroFlag(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ShowBossIntroFlag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_PendingEnemyBorn as a Lua boolean, with one result pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_PendingEnemyBorn(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_PendingEnemyBorn);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingBoss as a Lua boolean. The m_Fighting keys below all follow this
        /// pattern, each pushing one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingDungeonBoss as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingDungeonBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingDungeonBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingPVPEnemey, spelled as registered, as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingPVPEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingPVPEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingMonsterGroup as a Lua boolean. It is a separate key from
        /// m_FightingSecretMonsterGroup.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingMonsterGroup(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingMonsterGroup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingSecretMonsterGroup as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingSecretMonsterGroup(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingSecretMonsterGroup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingSecretBoss as a Lua boolean. It is separate from the m_PendingSecretBoss
        /// key.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingSecretBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingSecretBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_InvadingGhostEnemey as a Lua boolean. It pairs by name with
        /// m_PendingInvadingGhostEnemey but is a different member.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_InvadingGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_InvadingGhostEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_DefendingGhostEnemey as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_DefendingGhostEnemey(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_DefendingGhostEnemey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingGuildBoss as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingGuildBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingGuildBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads m_FightingWorldBoss as a Lua boolean. It is the last of the 33 getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_FightingWorldBoss(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_FightingWorldBoss);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter for RoleManagerLogic. In this setter and all the setters below, self is at slot 1
        /// and the assigned value at slot 2, and the callback returns zero results. If converting
        /// slot 2 throws, the assignment never happens, so the field keeps its old value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RoleManagerLogic(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to IxdeZo.DataInterface.IRoleManagerLogic before the
                // assignment.
                gen_to_be_invoked.RoleManagerLogic = (IxdeZo.DataInterface.IRoleManagerLogic)translator.GetObject(L, 2, typeof(IxdeZo.DataInterface.IRoleManagerLogic));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingSecretBoss using Lua truthiness: only nil and false give false. For
        /// example, shell.m_PendingSecretBoss = 0 stores true, and shell.m_PendingSecretBoss = nil
        /// stores false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingSecretBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingSecretBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingBoss by Lua truthiness. An empty string or 0 assigned from Lua stores
        /// true, so scripts must assign false or nil to clear the flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingBossCountDown through xlua_tointeger, the integer counterpart of its
        /// getter. For example, shell.m_PendingBossCountDown = 5 stores 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingBossCountDown(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingBossCountDown = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingDungeonBoss by Lua truthiness. Any non-nil, non-false value stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingDungeonBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingDungeonBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingPVPEnemey by Lua truthiness, so assigning nil clears it and assigning
        /// any number sets it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingPVPEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingPVPEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingInvadingGhostEnemey from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingInvadingGhostEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingInvadingGhostEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingGhostEnemey by Lua truthiness. No type check is made, so a table or
        /// string assigned here stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingGhostEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingGhostEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingGuildBoss from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingGuildBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingGuildBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingWorldBoss by Lua truthiness. As with every bool setter here, nil and
        /// false are the only values that store false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingWorldBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingWorldBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes EnemyPosList from slot 2, converted by the translator to
        /// List&lt;UnityEngine.Vector3&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_EnemyPosList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                // The conversion finishes before the assignment. If it throws, EnemyPosList is
                // left unchanged and Lua receives a "c# exception:" error.
                gen_to_be_invoked.EnemyPosList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes IsStart by Lua truthiness. Assigning directly from Lua skips anything Start
        /// itself would do.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsStart(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IsStart = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes GamePaused by Lua truthiness. It changes only the flag and calls neither
        /// PauseGame nor ResumeGame.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GamePaused(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GamePaused = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_pendingStartSecret from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pendingStartSecret(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_pendingStartSecret = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes CurrentStageType after converting slot 2 into the nested StageShell.StageType
        /// enum.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CurrentStageType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                // translator.Get fills gen_value through an out parameter, and the field is
                // assigned only on the next statement. If Get throws, CurrentStageType is left
                // unchanged.
                IxdeZo.Stage.StageShell.StageType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CurrentStageType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingExitSecrect under that exact spelling, by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingExitSecrect(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingExitSecrect = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes ShowBossIntroFlag by Lua truthiness. Assigning 0 from Lua stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ShowBossIntroFlag(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ShowBossIntroFlag = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_PendingEnemyBorn from slot 2 by Lua truthiness. The assignment does not call
        /// OnEnemyBorn.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_PendingEnemyBorn(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_PendingEnemyBorn = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingBoss by Lua truthiness. This and the other m_Fighting setters below
        /// change only the flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingDungeonBoss from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingDungeonBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingDungeonBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingPVPEnemey by Lua truthiness. Assigning nil clears it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingPVPEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingPVPEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingMonsterGroup from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingMonsterGroup(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingMonsterGroup = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingSecretMonsterGroup by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingSecretMonsterGroup(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingSecretMonsterGroup = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingSecretBoss from slot 2 by Lua truthiness. StartSecretBossFight is not
        /// called.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingSecretBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingSecretBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_InvadingGhostEnemey by Lua truthiness. m_PendingInvadingGhostEnemey is not
        /// touched.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_InvadingGhostEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_InvadingGhostEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_DefendingGhostEnemey by Lua truthiness. Assigning this flag does not call
        /// StartDefendGhostEnemey.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_DefendingGhostEnemey(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_DefendingGhostEnemey = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingGuildBoss from slot 2 by Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingGuildBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingGuildBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes m_FightingWorldBoss by Lua truthiness. It is the last of the 28 registered
        /// setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_FightingWorldBoss(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    IxdeZo.Stage.StageShell gen_to_be_invoked = (IxdeZo.Stage.StageShell)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.m_FightingWorldBoss = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
