/*
 * Makes IxdeZo.Data.NewLogicManager usable from Lua scripts run by XLua. __Register fills the
 * type's method, getter and setter tables and its class table, and each entry points at one of the
 * static callbacks below. A script builds a manager by calling the class with no arguments. It
 * then reaches members by name: colon calls for methods, property syntax for getters and setters.
 * Listeners can be attached with AddEventListener and RemoveEventListener, or through the
 * NewLogicEvent accessor, which takes an operation string and a handler. Each callback looks up
 * the translator that belongs to its calling Lua state rather than holding one.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for IxdeZo.Data.NewLogicManager. Each static callback reads its arguments from
    /// the Lua stack, calls one member, pushes any result, and returns how many values it pushed.
    /// For every instance member, slot 1 holds the manager and script arguments start at slot 2.
    /// Every C# exception is caught and turned into a Lua error so it never unwinds through native
    /// Lua frames.
    /// </summary>
    public class IxdeZoDataNewLogicManagerWrap
    {
        /// <summary>
        /// Publishes the type into Lua state L in two phases, instance side first and class side
        /// second. Within each phase the Begin call must come first, then the registrations, then
        /// the End call. The RegisterFunc calls write into the tables that the matching Begin call
        /// set up, and the End call closes them.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator tied to this Lua state; the same lookup is repeated in every
            // callback, so each call converts values with the translator of the state it came
            // from.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 0, 33, 63 and 21 equal the numbers of metamethod, method, getter and setter
            // registrations that follow, so keep them in step whenever a registration is added or
            // removed.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.NewLogicManager), L, translator, 0, 33, 63, 21, -1);
            // METHOD_IDX names are called with Lua colon syntax, for example
            // mgr:AddEventListener(fn), which puts mgr in slot 1 and fn in slot 2, matching what
            // each _m_ callback reads.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddEventListener", _m_AddEventListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEventListener", _m_RemoveEventListener);
            // OnNewLogicEvent is one of the three registered methods that take a single string
            // argument, together with Register and EventHandler's first argument.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnNewLogicEvent", _m_OnNewLogicEvent);
            // InitEventListener, Refresh and the Update methods that follow take no arguments from
            // Lua beyond the manager itself.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Refresh", _m_Refresh);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateEquipLogicData", _m_UpdateEquipLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateBagFullLogicData", _m_UpdateBagFullLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateArtifactLogicData", _m_UpdateArtifactLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateRefineLogicData", _m_UpdateRefineLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMakeEquipLogicData", _m_UpdateMakeEquipLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateGeniusLogicData", _m_UpdateGeniusLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateSkillLogicData", _m_UpdateSkillLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateAttriLogicData", _m_UpdateAttriLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateUpgradeLogicData", _m_UpdateUpgradeLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateTaskLogicData", _m_UpdateTaskLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateStoreLogicData", _m_UpdateStoreLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateFriendLogicData", _m_UpdateFriendLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateFashionLogicData", _m_UpdateFashionLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateSignLogicData", _m_UpdateSignLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMailLogicData", _m_UpdateMailLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateActivityLogicData", _m_UpdateActivityLogicData);
            // Lua table keys are case-sensitive, so scripts must spell this name with the
            // lower-case d exactly as registered; UpdateCardLogicData would not be found.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateCardLogicdata", _m_UpdateCardLogicdata);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdatePrivilegeLogicData", _m_UpdatePrivilegeLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdatePetLogicData", _m_UpdatePetLogicData);
            // HasNewJewelSlot is the only registered method whose callback pushes a result back to
            // Lua; every other _m_ callback returns 0 values.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasNewJewelSlot", _m_HasNewJewelSlot);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateJewelLogicData", _m_UpdateJewelLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateGuildLogicData", _m_UpdateGuildLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateWorldLogicData", _m_UpdateWorldLogicData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateBigMapChestNew", _m_UpdateBigMapChestNew);
            // Register takes one string argument from slot 2 and returns nothing to Lua.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", _m_Register);
            // Obsolete is reachable from Lua like any other zero-argument method; nothing here
            // restricts calling it.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Obsolete", _m_Obsolete);
            // EventHandler is the only method here that reads two arguments, a string and a
            // Hashtable.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EventHandler", _m_EventHandler);
            // NewLogicEvent is an event rather than a method, but it is registered in the method
            // table. Lua subscribes or unsubscribes by calling it with a one-byte operation string
            // and a handler; _e_NewLogicEvent decodes the byte.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "NewLogicEvent", _e_NewLogicEvent);
            
			// GETTER_IDX names are read with property syntax, mgr.IsCastleNew, with no
			// parentheses. The 42 getters from IsCastleNew to IsNewWorldBossKillReward have no
			// entry in the setter table, so Lua can only read them.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsCastleNew", _g_get_IsCastleNew);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsBagFull", _g_get_IsBagFull);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasAvailableJewelBag", _g_get_HasAvailableJewelBag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewAttriPoint", _g_get_HaveNewAttriPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsUpgradeAvailable", _g_get_IsUpgradeAvailable);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasAvailableTask", _g_get_HasAvailableTask);
            // AvailableTaskNum is one of three getters that push an integer;
            // AvailableNormalJewelNum and AvailableSuperJewelNum are the other two.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AvailableTaskNum", _g_get_AvailableTaskNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewHappySeven", _g_get_HasNewHappySeven);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewStoreReward", _g_get_HasNewStoreReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPetDrawing", _g_get_HasNewPetDrawing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasFriendsReward", _g_get_HasFriendsReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewApply", _g_get_HasNewApply);
            // hasNewSign and hasNewMail start with a lower-case letter, unlike their neighbours,
            // and Lua lookups must use that exact casing.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hasNewSign", _g_get_hasNewSign);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hasNewMail", _g_get_hasNewMail);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewActivity", _g_get_HasNewActivity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewFirstBuy", _g_get_HasNewFirstBuy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewSevenDay", _g_get_HasNewSevenDay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPlate", _g_get_HasNewPlate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewSumUp", _g_get_HasNewSumUp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewDailyDiamond", _g_get_HasNewDailyDiamond);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPetActivity", _g_get_HasNewPetActivity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPrivilegePlate", _g_get_HasNewPrivilegePlate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewOfflineReward", _g_get_HasNewOfflineReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewTotalPurchase", _g_get_HasNewTotalPurchase);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewTotalLogin", _g_get_HasNewTotalLogin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewTotalConsume", _g_get_HasNewTotalConsume);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewFund", _g_get_HasNewFund);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPowerRank", _g_get_HasNewPowerRank);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewWeeklyTask", _g_get_HasNewWeeklyTask);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewCard", _g_get_HasNewCard);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewVipReward", _g_get_HasNewVipReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewPet", _g_get_HasNewPet);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasAvailablePet", _g_get_HasAvailablePet);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AvailableNormalJewelNum", _g_get_AvailableNormalJewelNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AvailableSuperJewelNum", _g_get_AvailableSuperJewelNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasAvailableJewelSlot", _g_get_HasAvailableJewelSlot);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsGuildTaskAvailable", _g_get_IsGuildTaskAvailable);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNewGuildBossLoot", _g_get_IsNewGuildBossLoot);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNewGuildBossTotalDamageReward", _g_get_IsNewGuildBossTotalDamageReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNewGuildBossKillReward", _g_get_IsNewGuildBossKillReward);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNewWorldBossLoot", _g_get_IsNewWorldBossLoot);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsNewWorldBossKillReward", _g_get_IsNewWorldBossKillReward);
            // From HaveNewEquip to the end of this list, every getter has a setter of the same
            // name registered below. That makes these 21 properties writable from Lua.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewEquip", _g_get_HaveNewEquip);
            // NewEquipList, NewEquipPosList, RefinePosList, the three Genius lists, the two Skill
            // lists and NewFashionPos are pushed as C# objects through the translator rather than
            // as Lua booleans or numbers.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NewEquipList", _g_get_NewEquipList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NewEquipPosList", _g_get_NewEquipPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewActivate", _g_get_HaveNewActivate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewRefine", _g_get_HaveNewRefine);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RefinePosList", _g_get_RefinePosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewMakeEquip", _g_get_HaveNewMakeEquip);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewGenius", _g_get_HaveNewGenius);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveAvailableGenius", _g_get_HaveAvailableGenius);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GeniusToLevelUp", _g_get_GeniusToLevelUp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GeniusToUnlock", _g_get_GeniusToUnlock);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AvailableGeniusList", _g_get_AvailableGeniusList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewSkill", _g_get_HaveNewSkill);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillToLevelUp", _g_get_SkillToLevelUp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillToUnlock", _g_get_SkillToUnlock);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewFashion", _g_get_HaveNewFashion);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NewFashionPos", _g_get_NewFashionPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HaveNewHotActivity", _g_get_HaveNewHotActivity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewGuild", _g_get_HasNewGuild);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewWorld", _g_get_HasNewWorld);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasNewChestInBigMap", _g_get_HasNewChestInBigMap);
            
			// SETTER_IDX entries run on assignment, mgr.HaveNewEquip = v, with mgr in slot 1 and v
			// in slot 2. These 21 names are exactly the last 21 getters, in the same order.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewEquip", _s_set_HaveNewEquip);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NewEquipList", _s_set_NewEquipList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NewEquipPosList", _s_set_NewEquipPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewActivate", _s_set_HaveNewActivate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewRefine", _s_set_HaveNewRefine);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RefinePosList", _s_set_RefinePosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewMakeEquip", _s_set_HaveNewMakeEquip);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewGenius", _s_set_HaveNewGenius);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveAvailableGenius", _s_set_HaveAvailableGenius);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GeniusToLevelUp", _s_set_GeniusToLevelUp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GeniusToUnlock", _s_set_GeniusToUnlock);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AvailableGeniusList", _s_set_AvailableGeniusList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewSkill", _s_set_HaveNewSkill);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillToLevelUp", _s_set_SkillToLevelUp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillToUnlock", _s_set_SkillToUnlock);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewFashion", _s_set_HaveNewFashion);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NewFashionPos", _s_set_NewFashionPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HaveNewHotActivity", _s_set_HaveNewHotActivity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HasNewGuild", _s_set_HasNewGuild);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HasNewWorld", _s_set_HasNewWorld);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HasNewChestInBigMap", _s_set_HasNewChestInBigMap);
            
			// Closes the instance-side tables opened at the BeginObjectRegister call; every null
			// passed means no extra hook is supplied for instances.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.NewLogicManager), L, translator, null, null,
			    null, null, null);

            // Makes __CreateInstance the constructor that runs when Lua calls the class. The 1, 0,
            // 0 match the single class field registered next and the absence of static getters and
            // setters.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.NewLogicManager), L, __CreateInstance, 1, 0, 0);
            // Exposes the System.Type of the manager under the class table, so Lua code can reach
            // it as the class's UnderlyingSystemType field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.NewLogicManager));
            
			
			// Closes the class-side registration opened by BeginClassRegister; nothing may be
			// registered on the class after this call.
			Utils.EndClassRegister(typeof(IxdeZo.Data.NewLogicManager), L, translator);
        }

        /// <summary>
        /// The attribute marks the static method as a native callback target, which ahead-of-time
        /// compiled platforms need before Lua can call into it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // The translator is fetched before the try block; only the work inside the try is
            // turned into a Lua error when it throws.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Calling the class puts the class table itself in slot 1, so a top of exactly 1
                // means no constructor arguments. NewLogicManager() has top 1 and builds an
                // instance; NewLogicManager(5) has top 2 and falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // Only the parameterless constructor is offered to Lua; there is no overload
                    // selection.
                    IxdeZo.Data.NewLogicManager gen_ret = new IxdeZo.Data.NewLogicManager();
                    // Pushing the new object and returning 1 hands exactly that one value back as
                    // the result of the Lua call.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exception.ToString includes the exception type, message and stack trace, so the
                // whole trace ends up in the Lua error text after the "c# exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count check fails, since the success path returns
            // inside the try.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.NewLogicManager constructor!");
            
        }
        
        /// <summary>
        /// Lua form: mgr:AddEventListener(fn). The value in slot 2 becomes a NewLogicEventHandler
        /// delegate, so a Lua function can stand where C# expects the handler. Unlike
        /// _e_NewLogicEvent, this callback makes no null check, so whatever GetDelegate returns for
        /// the argument goes straight to the manager.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddEventListener(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 must hold the manager passed by colon syntax; the cast converts the object
            // the translator finds there to NewLogicManager.
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // GetDelegate adapts the Lua value at slot 2 to the C# handler type; extra
                    // arguments beyond slot 2 are never read.
                    IxdeZo.Data.NewLogicManager.NewLogicEventHandler _handler = (translator.GetDelegate<IxdeZo.Data.NewLogicManager.NewLogicEventHandler>(L, 2));
                    
                    // The manager keeps whatever it does with the handler; this callback holds no
                    // reference of its own after returning.
                    gen_to_be_invoked.AddEventListener( _handler );
                    
                    
                    
                    // AddEventListener gives nothing back, so the Lua call yields no values.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception text, prefixed with "c# exception:", becomes the Lua error
                // message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:RemoveEventListener(fn). It is the counterpart of AddEventListener and
        /// reads its handler the same way. Whether removal matches an earlier add is decided by how
        /// the manager compares the delegate built here with the stored one.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEventListener(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // A fresh conversion of slot 2, done the same way as in _m_AddEventListener.
                    IxdeZo.Data.NewLogicManager.NewLogicEventHandler _handler = (translator.GetDelegate<IxdeZo.Data.NewLogicManager.NewLogicEventHandler>(L, 2));
                    
                    // Forwards the delegate for removal and pushes nothing.
                    gen_to_be_invoked.RemoveEventListener( _handler );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:OnNewLogicEvent(name). The single argument is read as text with no type
        /// check, and nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnNewLogicEvent(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // A Lua number in slot 2 arrives as its text form; nil or a missing argument
                    // gives null, which is passed on unchanged.
                    string _event = LuaAPI.lua_tostring(L, 2);
                    
                    // The manager receives the string exactly as converted; no trimming or
                    // validation happens here.
                    gen_to_be_invoked.OnNewLogicEvent( _event );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:InitEventListener(). It takes no arguments; anything after the manager is
        /// ignored because no slot beyond 1 is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // The call is made for its effect on the manager only; there is no result to push.
                gen_to_be_invoked.InitEventListener(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                // The message sent to Lua is the string "c# exception:" followed by the
                // exception's full text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:Refresh(). It has the same zero-argument, zero-result shape as
        /// InitEventListener.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Refresh(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Any state the manager changes here becomes visible to Lua only through later
                // getter reads; this callback pushes nothing.
                gen_to_be_invoked.Refresh(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateEquipLogicData(). It is the first of the zero-argument Update
        /// callbacks, and those down to UpdateBigMapChestNew all share this shape: fetch the
        /// manager, call the one member, return 0 values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateEquipLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateEquipLogicData with no arguments; its effects can be observed
                // from Lua through getters such as HaveNewEquip, NewEquipList and NewEquipPosList.
                gen_to_be_invoked.UpdateEquipLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateBagFullLogicData(). No arguments, no results; the IsBagFull getter
        /// is read separately.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateBagFullLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateBagFullLogicData.
                gen_to_be_invoked.UpdateBagFullLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateArtifactLogicData(). Same zero-argument shape as the other Update
        /// callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateArtifactLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateArtifactLogicData; returns nothing to Lua.
                gen_to_be_invoked.UpdateArtifactLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateRefineLogicData(). No arguments are read and no values are pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateRefineLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateRefineLogicData; HaveNewRefine and RefinePosList are read
                // through their own getters.
                gen_to_be_invoked.UpdateRefineLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateMakeEquipLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateMakeEquipLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateMakeEquipLogicData; the HaveNewMakeEquip getter is separate.
                gen_to_be_invoked.UpdateMakeEquipLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateGeniusLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateGeniusLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateGeniusLogicData; the Genius flags and lists are exposed
                // through the getters registered above.
                gen_to_be_invoked.UpdateGeniusLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateSkillLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateSkillLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateSkillLogicData; HaveNewSkill, SkillToLevelUp and SkillToUnlock
                // are read separately.
                gen_to_be_invoked.UpdateSkillLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateAttriLogicData(). Note the spelling "Attri", which Lua callers must
        /// match exactly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateAttriLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateAttriLogicData; nothing is pushed.
                gen_to_be_invoked.UpdateAttriLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateUpgradeLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateUpgradeLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateUpgradeLogicData.
                gen_to_be_invoked.UpdateUpgradeLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateTaskLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateTaskLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateTaskLogicData; HasAvailableTask and AvailableTaskNum are
                // separate getters.
                gen_to_be_invoked.UpdateTaskLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateStoreLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateStoreLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateStoreLogicData.
                gen_to_be_invoked.UpdateStoreLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateFriendLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateFriendLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateFriendLogicData.
                gen_to_be_invoked.UpdateFriendLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateFashionLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateFashionLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateFashionLogicData; HaveNewFashion and NewFashionPos are
                // separate getters.
                gen_to_be_invoked.UpdateFashionLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateSignLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateSignLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateSignLogicData.
                gen_to_be_invoked.UpdateSignLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateMailLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateMailLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateMailLogicData.
                gen_to_be_invoked.UpdateMailLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateActivityLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateActivityLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateActivityLogicData.
                gen_to_be_invoked.UpdateActivityLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateCardLogicdata(). The lower-case d is part of the member name, and
        /// the registered key uses it too.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateCardLogicdata(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateCardLogicdata.
                gen_to_be_invoked.UpdateCardLogicdata(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdatePrivilegeLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdatePrivilegeLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdatePrivilegeLogicData.
                gen_to_be_invoked.UpdatePrivilegeLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdatePetLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdatePetLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdatePetLogicData; HasNewPet and HasAvailablePet are separate
                // getters.
                gen_to_be_invoked.UpdatePetLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:HasNewJewelSlot(pos). Slot 2 is converted into an EquipPos, and the bool
        /// result is pushed as a Lua boolean. That push is why this callback returns 1, while its
        /// neighbours return 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasNewJewelSlot(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // translator.Get fills _pos from the Lua value at slot 2 through the out
                    // parameter; a conversion that throws is reported through the catch below.
                    IxdeZo.Data.EquipPos _pos;translator.Get(L, 2, out _pos);
                    
                    bool gen_ret = gen_to_be_invoked.HasNewJewelSlot( _pos );
                    // A C# true or false becomes Lua true or false, never nil.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    // Exactly one value, the boolean just pushed, is returned to the Lua caller.
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateJewelLogicData(). No arguments, no results; jewel counts are read
        /// through getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateJewelLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateJewelLogicData.
                gen_to_be_invoked.UpdateJewelLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateGuildLogicData(). Same zero-argument shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateGuildLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateGuildLogicData.
                gen_to_be_invoked.UpdateGuildLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateWorldLogicData(). No arguments, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateWorldLogicData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateWorldLogicData.
                gen_to_be_invoked.UpdateWorldLogicData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:UpdateBigMapChestNew(). This is the last of the zero-argument Update
        /// callbacks; its name does not end in LogicData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateBigMapChestNew(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to UpdateBigMapChestNew; HasNewChestInBigMap is read and written
                // separately.
                gen_to_be_invoked.UpdateBigMapChestNew(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:Register(eventType). One string argument, no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
			
			
			try {
								// Converted like OnNewLogicEvent's argument: numbers become text,
								// and nil or absence becomes null.
								string _eventType = LuaAPI.lua_tostring(L, 2);
				
				// The string is passed through unchanged.
				gen_to_be_invoked.Register( _eventType );
				
				
				
				return 0;
			}
			
			catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
			
        }
        
        /// <summary>
        /// Lua form: mgr:Obsolete(). No arguments and no results; it is registered like any other
        /// method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                // Forwards to Obsolete; nothing is pushed.
                gen_to_be_invoked.Obsolete(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Lua form: mgr:EventHandler(name, params). Slot 2 is read as text and slot 3 as a
        /// Hashtable, and nothing is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // Same string conversion as the other string-taking methods.
                    string _event = LuaAPI.lua_tostring(L, 2);
                    // GetObject is asked for a Hashtable from slot 3. If it yields null, the cast
                    // lets null through and the manager receives null; a value of another type
                    // makes the cast throw, which the catch reports.
                    System.Collections.Hashtable _param = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    // Both arguments are forwarded in order, event first and parameters second.
                    gen_to_be_invoked.EventHandler( _event, _param );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Pushes IsCastleNew as a Lua boolean; this property is read-only from Lua. Unlike the
        /// method callbacks, the getters fetch the manager inside the try, so a failure while
        /// fetching it also comes back as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsCastleNew(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsCastleNew);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only after a successful push, so the one value on top of the stack is the
            // property.
            return 1;
        }
        
        /// <summary>
        /// Pushes IsBagFull as a Lua boolean; read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsBagFull(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsBagFull);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasAvailableJewelBag as a Lua boolean; read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasAvailableJewelBag(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasAvailableJewelBag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewAttriPoint as a Lua boolean; read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewAttriPoint(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewAttriPoint);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsUpgradeAvailable as a Lua boolean; read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsUpgradeAvailable(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsUpgradeAvailable);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasAvailableTask as a Lua boolean; read-only. AvailableTaskNum, the next getter,
        /// gives the matching count.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasAvailableTask(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasAvailableTask);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AvailableTaskNum as a Lua integer instead of a boolean; read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AvailableTaskNum(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger keeps the value as an integer on the Lua side; the property is
                // read each time, not cached here.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AvailableTaskNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewHappySeven as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewHappySeven(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewHappySeven);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewStoreReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewStoreReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewStoreReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPetDrawing as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPetDrawing(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPetDrawing);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasFriendsReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasFriendsReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasFriendsReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewApply as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewApply(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewApply);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes hasNewSign as a Lua boolean; the key is registered with a lower-case h, so
        /// mgr.HasNewSign finds nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_hasNewSign(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.hasNewSign);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes hasNewMail as a Lua boolean; it also uses the lower-case h key.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_hasNewMail(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.hasNewMail);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewActivity as a Lua boolean; read-only. It is distinct from
        /// HaveNewHotActivity, which is writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewActivity(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewActivity);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewFirstBuy as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewFirstBuy(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewFirstBuy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewSevenDay as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewSevenDay(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewSevenDay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPlate as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPlate(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPlate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewSumUp as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewSumUp(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewSumUp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewDailyDiamond as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewDailyDiamond(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewDailyDiamond);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPetActivity as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPetActivity(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPetActivity);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPrivilegePlate as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPrivilegePlate(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPrivilegePlate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewOfflineReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewOfflineReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewOfflineReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewTotalPurchase as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalPurchase(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalPurchase);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewTotalLogin as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalLogin(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalLogin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewTotalConsume as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalConsume(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalConsume);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewFund as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewFund(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewFund);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPowerRank as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPowerRank(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPowerRank);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewWeeklyTask as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewWeeklyTask(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewWeeklyTask);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewCard as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewCard(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewCard);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewVipReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewVipReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewVipReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewPet as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewPet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewPet);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasAvailablePet as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasAvailablePet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasAvailablePet);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AvailableNormalJewelNum as a Lua integer; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AvailableNormalJewelNum(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AvailableNormalJewelNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AvailableSuperJewelNum as a Lua integer; read-only. It pairs with
        /// AvailableNormalJewelNum above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AvailableSuperJewelNum(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AvailableSuperJewelNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasAvailableJewelSlot as a Lua boolean; read-only. It is a property with no
        /// argument, unlike the HasNewJewelSlot method, which takes a position.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasAvailableJewelSlot(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasAvailableJewelSlot);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsGuildTaskAvailable as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsGuildTaskAvailable(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsGuildTaskAvailable);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsNewGuildBossLoot as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsNewGuildBossLoot(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNewGuildBossLoot);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsNewGuildBossTotalDamageReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsNewGuildBossTotalDamageReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNewGuildBossTotalDamageReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsNewGuildBossKillReward as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsNewGuildBossKillReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNewGuildBossKillReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsNewWorldBossLoot as a Lua boolean; read-only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsNewWorldBossLoot(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNewWorldBossLoot);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes IsNewWorldBossKillReward as a Lua boolean. It is the last getter with no matching
        /// setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsNewWorldBossKillReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsNewWorldBossKillReward);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewEquip as a Lua boolean. It is the first getter that Lua can also assign,
        /// through _s_set_HaveNewEquip.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewEquip(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewEquip);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes NewEquipList through the translator as an object rather than a primitive; a null
        /// list reaches Lua as nil. It is writable through _s_set_NewEquipList.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NewEquipList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                // translator.Push picks the Lua form from the runtime type of the value, so the
                // list's element type, EquipInfo, must be known to the translator.
                translator.Push(L, gen_to_be_invoked.NewEquipList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes NewEquipPosList as an object; it is the list of EquipPos values that
        /// _s_set_NewEquipPosList replaces.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NewEquipPosList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.NewEquipPosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewActivate as a Lua boolean; writable through its setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewActivate(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewActivate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewRefine as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewRefine(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewRefine);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes RefinePosList as an object holding EquipPos entries; writable through
        /// _s_set_RefinePosList.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RefinePosList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RefinePosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewMakeEquip as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewMakeEquip(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewMakeEquip);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewGenius as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewGenius(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewGenius);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveAvailableGenius as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveAvailableGenius(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveAvailableGenius);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GeniusToLevelUp, a list of GeniusInfo, as an object; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GeniusToLevelUp(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GeniusToLevelUp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes GeniusToUnlock, a list of GeniusInfo, as an object; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GeniusToUnlock(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GeniusToUnlock);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AvailableGeniusList, a list of GeniusInfo, as an object; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AvailableGeniusList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AvailableGeniusList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewSkill as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewSkill(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewSkill);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes SkillToLevelUp, a list of SkillInfo, as an object; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SkillToLevelUp(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SkillToLevelUp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes SkillToUnlock, a list of SkillInfo, as an object; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SkillToUnlock(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SkillToUnlock);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewFashion as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewFashion(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewFashion);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes NewFashionPos, a list of FashionPos, as an object; writable. The name is singular
        /// although the value is a list.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NewFashionPos(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.NewFashionPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HaveNewHotActivity as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HaveNewHotActivity(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HaveNewHotActivity);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewGuild as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewGuild(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewGuild);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewWorld as a Lua boolean; writable.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewWorld(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewWorld);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes HasNewChestInBigMap as a Lua boolean. It is the last getter and has a matching
        /// setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewChestInBigMap(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewChestInBigMap);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Runs for mgr.HaveNewEquip = v. lua_toboolean follows Lua truth rules: nil and false give
        /// false, and every other value, including 0, gives true. So mgr.HaveNewEquip = 0 stores
        /// true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewEquip(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                // The value always comes from slot 2; no type check is made, so any Lua value is
                // accepted and reduced to true or false.
                gen_to_be_invoked.HaveNewEquip = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters return 0, so the assignment leaves nothing on the Lua stack.
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.NewEquipList = v. GetObject converts slot 2 toward List&lt;EquipInfo&gt;. A
        /// null result passes through the cast and clears the property; a value of another type
        /// makes the cast throw, which is reported below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NewEquipList(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                // The whole list reference is replaced; no elements are merged into the existing
                // list here.
                gen_to_be_invoked.NewEquipList = (System.Collections.Generic.List<IxdeZo.Data.EquipInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.NewEquipPosList = v and converts slot 2 toward List&lt;EquipPos&gt;,
        /// following the same null and cast rules as NewEquipList.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NewEquipPosList(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.NewEquipPosList = (System.Collections.Generic.List<IxdeZo.Data.EquipPos>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipPos>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewActivate = v. Any value other than nil or false stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewActivate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewActivate = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewRefine = v. It uses Lua truthiness, so assigning nil stores false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewRefine(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewRefine = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.RefinePosList = v and converts slot 2 toward List&lt;EquipPos&gt;; a null
        /// result clears the property.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_RefinePosList(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RefinePosList = (System.Collections.Generic.List<IxdeZo.Data.EquipPos>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipPos>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewMakeEquip = v. It uses Lua truthiness, so 0 stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewMakeEquip(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewMakeEquip = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewGenius = v. Only nil and false store false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewGenius(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewGenius = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveAvailableGenius = v, using the same truthiness conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveAvailableGenius(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveAvailableGenius = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.GeniusToLevelUp = v and converts slot 2 toward List&lt;GeniusInfo&gt;; null
        /// passes through the cast and is stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GeniusToLevelUp(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GeniusToLevelUp = (System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.GeniusToUnlock = v, converting toward List&lt;GeniusInfo&gt; under the same
        /// rules.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GeniusToUnlock(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GeniusToUnlock = (System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.AvailableGeniusList = v, converting toward List&lt;GeniusInfo&gt;. The
        /// reference is replaced, not merged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AvailableGeniusList(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AvailableGeniusList = (System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewSkill = v, using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewSkill(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewSkill = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.SkillToLevelUp = v and converts slot 2 toward List&lt;SkillInfo&gt;; a
        /// value of another type fails at the cast and is reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SkillToLevelUp(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SkillToLevelUp = (System.Collections.Generic.List<IxdeZo.Data.SkillInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.SkillInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.SkillToUnlock = v, converting toward List&lt;SkillInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SkillToUnlock(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SkillToUnlock = (System.Collections.Generic.List<IxdeZo.Data.SkillInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.SkillInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewFashion = v, using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewFashion(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewFashion = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.NewFashionPos = v and converts slot 2 toward List&lt;FashionPos&gt;; null
        /// clears the property.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NewFashionPos(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.NewFashionPos = (System.Collections.Generic.List<IxdeZo.Data.FashionPos>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.FashionPos>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HaveNewHotActivity = v. Assigning false or nil stores false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HaveNewHotActivity(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HaveNewHotActivity = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HasNewGuild = v, using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HasNewGuild(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HasNewGuild = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HasNewWorld = v, using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HasNewWorld(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HasNewWorld = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Runs for mgr.HasNewChestInBigMap = v. It is the last setter, and it mirrors the last
        /// getter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_HasNewChestInBigMap(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
                IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.HasNewChestInBigMap = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        		
		
		/// <summary>
		/// Lua form: mgr:NewLogicEvent(op, fn). Slot 2 holds a one-byte operation string and slot 3
		/// the handler. The handler is checked before the operation, so a missing function reports
		/// the #3 error even when op is also wrong.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _e_NewLogicEvent(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The argument count is taken once, before any conversion, and is compared against 3
            // below.
            int gen_param_count = LuaAPI.lua_gettop(L);
            // The manager is fetched before the try, like in the _m_ callbacks.
            IxdeZo.Data.NewLogicManager gen_to_be_invoked = (IxdeZo.Data.NewLogicManager)translator.FastGetCSObj(L, 1);
            try {
                // Slot 3, not slot 2, holds the handler, because slot 2 carries the operation.
                IxdeZo.Data.NewLogicManager.NewLogicEventHandler gen_delegate = translator.GetDelegate<IxdeZo.Data.NewLogicManager.NewLogicEventHandler>(L, 3);
                // A value that cannot be turned into a NewLogicEventHandler, such as nil, is
                // rejected here with a message naming argument #3.
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need IxdeZo.Data.NewLogicManager.NewLogicEventHandler!");
                }
                
                // Exactly three values are required: manager, operation and handler.
                // mgr:NewLogicEvent(op, fn, extra) has a count of 4 and skips straight to the
                // invalid-arguments error.
                if (gen_param_count == 3)
                {
					IntPtr gen_str; IntPtr gen_strLen;
					// lua_tolstring returns a pointer and a length; the pointer is zero when slot
					// 2 is neither a string nor a number.
					gen_str = LuaAPI.lua_tolstring(L, 2, out gen_strLen);
					
                    // Only a string exactly one byte long is accepted; a two-byte string or a
                    // number with several digits fails this test.
                    if (gen_str != System.IntPtr.Zero && gen_strLen.ToInt32() == 1)
					{
						// Reads that single byte straight from the string's memory to choose the
						// operation.
						byte op = System.Runtime.InteropServices.Marshal.ReadByte(gen_str);
						// Byte value 43 adds the handler to the NewLogicEvent event and returns no
						// values.
						if (op == 43)
						{
							gen_to_be_invoked.NewLogicEvent += gen_delegate;
							return 0;
						}
						// Byte value 45 removes the handler from the event. Removal relies on
						// normal delegate equality between this delegate and the one added
						// earlier.
						if (op == 45)
						{
							gen_to_be_invoked.NewLogicEvent -= gen_delegate;
							return 0;
						}
					}
				}
				
            } catch(System.Exception gen_e) {
                // Exceptions from conversion or from the event accessors are reported with the
                // same "c# exception:" prefix as the other callbacks.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 3, slot 2 is not a one-byte string, or its byte is
            // neither 43 nor 45.
            LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.NewLogicManager.NewLogicEvent!");
            return 0;
        }
        
		
		
		
		
    }
}
