/*
 * Registers IxdeZo.Data.ServerDataManager with an xLua state so Lua scripts can create it, call
 * its save, send, validation and server-data methods, and read its TotalKeyNum count. __Register
 * fills the instance-side tables first (sixty methods, one getter) and then the class-side table,
 * which holds the constructor and the UnderlyingSystemType field; each Begin call is closed by its
 * matching End call before the next section opens. Each callback looks up the ObjectTranslator for
 * the calling state, converts stack values into the declared C# types, calls the real method and
 * returns how many values it pushed. Exceptions raised inside a callback's try block are turned
 * into Lua errors whose text carries the full exception.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using XLua;
using System;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Exposes IxdeZo.Data.ServerDataManager to Lua. Each _m_ callback reads the instance from
    /// stack slot 1 and the arguments from slot 2 onward, in the order of the C# parameters. It
    /// pushes nothing back except where a result is returned.
    /// </summary>
    public class IxdeZoDataServerDataManagerWrap 
    {
		
        /// <summary>
        /// Runs once per Lua state to publish the type. Lua code that reaches ServerDataManager
        /// through this wrapper only works after it has run. The object section builds what every
        /// instance exposes; the class section builds what the type table itself exposes.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
        	// Each Lua state has its own translator, and the pool lookup ties this registration to
        	// state L so that the type and object mappings made below are recorded against the
        	// right state.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four counts are preallocation sizes for the instance tables: 0 metamethods, 60
            // methods, 1 getter, 0 setters. They match what follows, which is sixty METHOD_IDX
            // registrations, one GETTER_IDX registration and no SETTER_IDX registration. When a
            // method is added or removed, keep the 60 in step with the list.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.ServerDataManager), L, translator, 0, 60, 1, 0);
			
			
            // Each string is the key Lua uses to reach a callback, for example
            // mgr:SaveHeroCommonData(data). Renaming a string changes the Lua-facing name, and
            // every Lua call site using the old name stops resolving, even though the C# method is
            // unchanged.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroCommonData", _m_SaveHeroCommonData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroEquipData", _m_SaveHeroEquipData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroFashionData", _m_SaveHeroFashionData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroGeniusData", _m_SaveHeroGeniusData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroSkillData", _m_SaveHeroSkillData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroRefineData", _m_SaveHeroRefineData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroItemData", _m_SaveHeroItemData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroAttriData", _m_SaveHeroAttriData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroArtifactData", _m_SaveHeroArtifactData);
            // Dungeon data is registered here, next to the other hero saves; each entry is a
            // separate key in the method table, so the order of registration has no effect on
            // lookup.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroDungeonData", _m_SaveHeroDungeonData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveCommonStoreData", _m_SaveCommonStoreData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveDressStoreData", _m_SaveDressStoreData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGeniusStoreData", _m_SaveGeniusStoreData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuildStoreData", _m_SaveGuildStoreData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveWorldStoreData", _m_SaveWorldStoreData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTaskData", _m_SaveTaskData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuildTaskData", _m_SaveGuildTaskData);
            // SaveGuildTaskData and SaveGuildTaskList are two separate keys with similar names. A
            // Lua call has to spell the exact one it wants, because no prefix matching or fallback
            // is done.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuildTaskList", _m_SaveGuildTaskList);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveServerGameStatistics", _m_SaveServerGameStatistics);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveDailyResetData", _m_SaveDailyResetData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveSignUpData", _m_SaveSignUpData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveUpgradeData", _m_SaveUpgradeData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveEDActivityData", _m_SaveEDActivityData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTeamSecretData", _m_SaveTeamSecretData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePrivilegeData", _m_SavePrivilegeData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveMagicCardData", _m_SaveMagicCardData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuiderData", _m_SaveGuiderData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHeroTotalAttri", _m_SaveHeroTotalAttri);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveOfflineRewardData", _m_SaveOfflineRewardData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTurnPlateData", _m_SaveTurnPlateData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveStageChestData", _m_SaveStageChestData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveHappySevenDayData", _m_SaveHappySevenDayData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveServerPetSlotData", _m_SaveServerPetSlotData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveServerPetData", _m_SaveServerPetData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveServerPetFragData", _m_SaveServerPetFragData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePetDrawingData", _m_SavePetDrawingData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePetEggData", _m_SavePetEggData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePetGiftData", _m_SavePetGiftData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePurchaseActivityData", _m_SavePurchaseActivityData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveSevenDayDiamondData", _m_SaveSevenDayDiamondData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveDevelopFundData", _m_SaveDevelopFundData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTimeLimitedGiftData", _m_SaveTimeLimitedGiftData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePowerRankReward", _m_SavePowerRankReward);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuildData", _m_SaveGuildData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGuildBossRewardData", _m_SaveGuildBossRewardData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveWorldBossData", _m_SaveWorldBossData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveBlackListData", _m_SaveBlackListData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveAllJewelData", _m_SaveAllJewelData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveJewelLevelData", _m_SaveJewelLevelData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SavePetActivityData", _m_SavePetActivityData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveWeeklyActivityData", _m_SaveWeeklyActivityData);
            // The two Send entries sit among the Save entries. Like those, they get no return
            // value back in Lua.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendDrawingResult", _m_SendDrawingResult);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendPetActivityResult", _m_SendPetActivityResult);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGameCountData", _m_SaveGameCountData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTotemData", _m_SaveTotemData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveAdventureData", _m_SaveAdventureData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGameSettingData", _m_SaveGameSettingData);
            // ValidateLocalData is the only method registered in this list whose callback pushes a
            // result back to Lua.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ValidateLocalData", _m_ValidateLocalData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendServerDataRequest", _m_SendServerDataRequest);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGetServerData", _m_OnGetServerData);
			
			
            // TotalKeyNum is read-only from Lua. It has a getter entry, and the setter count
            // passed to BeginObjectRegister is 0 with no SETTER_IDX registration, so assigning
            // mgr.TotalKeyNum from Lua has no C# setter to reach.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalKeyNum", _g_get_TotalKeyNum);
            
			
            // Closes the instance section opened by BeginObjectRegister for the same type, passing
            // null for all five optional hook arguments.
            Utils.EndObjectRegister(typeof(IxdeZo.Data.ServerDataManager), L, translator, null, null,
                null, null, null);

            // Opens the class table with __CreateInstance as its constructor. The counts 1, 0, 0
            // size it for one class field and no static getters or setters, which matches the
            // single RegisterObject call that follows.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.ServerDataManager), L, __CreateInstance, 1, 0, 0);
			// Stores the System.Type object on the class table, so Lua can read it as
			// ServerDataManager.UnderlyingSystemType and pass it to C# calls that take a Type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.ServerDataManager));
			
            // Must follow BeginClassRegister for the same type; it finishes the class table that
            // BeginClassRegister opened.
            Utils.EndClassRegister(typeof(IxdeZo.Data.ServerDataManager), L, translator);
        }

        /// <summary>
        /// Lets native Lua call this static method as a lua_CSFunction; on AOT platforms such as
        /// IL2CPP, callbacks passed to native code need this attribute. Every callback in this
        /// class carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // When Lua calls the class table, for example ServerDataManager(), the table
                // itself arrives as the first stack value, so a stack top of exactly 1 means no
                // constructor arguments. A call such as ServerDataManager(5) makes the top 2,
                // skips this branch and ends in the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // Only the parameterless constructor is bound; no overload with arguments is
                    // tried.
                    IxdeZo.Data.ServerDataManager gen_ret = new IxdeZo.Data.ServerDataManager();
                    // Push hands the new object to the translator, which records it and places a
                    // Lua-side reference on the stack. The return value 1 tells Lua that one
                    // result is on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Converts a C# exception thrown by the constructor into a Lua error. The message
                // is the fixed prefix followed by the exception's ToString, which includes its
                // type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not 1. An exception from the constructor
            // itself goes through the catch and produces the c# exception message instead of this
            // one.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.ServerDataManager constructor!");
            
        }
        
        
        /// <summary>
        /// Every instance-method callback below follows this shape. The instance fetch and its cast
        /// run before the try, so exceptions there are not handled by this catch. The argument
        /// conversions and the call run inside it, so any exception they throw becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroCommonData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // If slot 1 holds a non-userdata value, such as nil or a plain table, the lookup
		    // yields null. The cast of null succeeds, and the failure comes later as a
		    // NullReferenceException at the method call, inside the try. A dot call such as
		    // mgr.SaveHeroCommonData(data) puts data in slot 1 and hits this path.
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    // GetObject converts slot 2 toward HeroCommonSaveData. If the object it
                    // returns is of another type, the cast throws here, inside the try, and
                    // SaveHeroCommonData never runs.
                    IxdeZo.Data.HeroCommonSaveData _heroData = (IxdeZo.Data.HeroCommonSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.HeroCommonSaveData));
                    
                    gen_to_be_invoked.SaveHeroCommonData( _heroData );
                    
                    // Returning 0 tells Lua the call yields no values, so local r =
                    // mgr:SaveHeroCommonData(d) leaves r nil.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Three arguments share the same list type, and a string comes after them. Because of
        /// this, the enforce, forge and equip lists are told apart only by their positions in slots
        /// 2, 3 and 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroEquipData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EquipSaveData> _enforceListData = (System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.EquipSaveData> _forgeListData = (System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>));
                    // If two of the equip lists are swapped in the Lua call, all three still
                    // convert without error and reach the wrong parameters. Nothing in this
                    // callback can detect the swap.
                    System.Collections.Generic.List<IxdeZo.Data.EquipSaveData> _equipListData = (System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipSaveData>));
                    // Strings are read directly with lua_tostring rather than through the
                    // translator. Under Lua's usual conversion rules a number in slot 5, such as
                    // 3, arrives as the string "3".
                    string _typeName = LuaAPI.lua_tostring(L, 5);
                    
                    // The arguments are forwarded in slot order. The string from slot 5 becomes
                    // the last parameter, typeName.
                    gen_to_be_invoked.SaveHeroEquipData( _enforceListData, _forgeListData, _equipListData, _typeName );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Both arguments share the FashionSaveData list type. Slot 2 feeds fashionListData and
        /// slot 3 feeds mstFashionListData, so only their position separates them.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroFashionData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.FashionSaveData> _fashionListData = (System.Collections.Generic.List<IxdeZo.Data.FashionSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.FashionSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.FashionSaveData> _mstFashionListData = (System.Collections.Generic.List<IxdeZo.Data.FashionSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.FashionSaveData>));
                    
                    gen_to_be_invoked.SaveHeroFashionData( _fashionListData, _mstFashionListData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads four lists with four different element types from slots 2 to 5, in this order:
        /// GeniusSaveData, GeniusSlotSaveData, GeniusFragSaveData and then ChestGenuisInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroGeniusData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.GeniusSaveData> _geniusListData = (System.Collections.Generic.List<IxdeZo.Data.GeniusSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.GeniusSlotSaveData> _geniusSlotListData = (System.Collections.Generic.List<IxdeZo.Data.GeniusSlotSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusSlotSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.GeniusFragSaveData> _fragData = (System.Collections.Generic.List<IxdeZo.Data.GeniusFragSaveData>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<IxdeZo.Data.GeniusFragSaveData>));
                    // The fourth list uses the element type ChestGenuisInfo, spelled as declared.
                    // It goes to the heroGeniusDatas parameter.
                    System.Collections.Generic.List<IxdeZo.Data.ChestGenuisInfo> _heroGeniusDatas = (System.Collections.Generic.List<IxdeZo.Data.ChestGenuisInfo>)translator.GetObject(L, 5, typeof(System.Collections.Generic.List<IxdeZo.Data.ChestGenuisInfo>));
                    
                    // All four lists have been converted before the call starts, so a failed
                    // conversion in any slot stops the call before SaveHeroGeniusData sees any of
                    // the data.
                    gen_to_be_invoked.SaveHeroGeniusData( _geniusListData, _geniusSlotListData, _fragData, _heroGeniusDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The skill list is read from slot 2 and the skill-slot list from slot 3. Their element
        /// types differ, so each slot is converted to its own list type.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroSkillData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.SkillSaveData> _skillListData = (System.Collections.Generic.List<IxdeZo.Data.SkillSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.SkillSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.SkillSlotSaveData> _skillSlotListData = (System.Collections.Generic.List<IxdeZo.Data.SkillSlotSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.SkillSlotSaveData>));
                    
                    gen_to_be_invoked.SaveHeroSkillData( _skillListData, _skillSlotListData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes nothing but the instance. With no arguments to convert, this callback has no inner
        /// block and calls the method directly inside the try.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroRefineData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                    
                    // Nothing here checks the stack top, so any extra values Lua passes after the
                    // instance are never read.
                    gen_to_be_invoked.SaveHeroRefineData(  );
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single string and no data object. The string names the item type to save.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroItemData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    // Lua's string conversion works in place: if slot 2 holds a number, that stack
                    // slot is turned into its string form before the text is handed to C#.
                    string _itemTypeName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SaveHeroItemData( _itemTypeName );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Converts its one argument through the translator's typed Get with an out parameter,
        /// rather than through GetObject and a cast. The conversion is chosen by the static type
        /// FLAttribute.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroAttriData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    // The declaration and the Get call share one line. Get assigns the local
                    // through out before the call below reads it, and any exception it throws is
                    // inside the try.
                    IxdeZo.Data.FLAttribute _building;translator.Get(L, 2, out _building);
                    
                    gen_to_be_invoked.SaveHeroAttriData( _building );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single ArtifactSaveData list from slot 2 and forwards it unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroArtifactData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.ArtifactSaveData> _artifactList = (System.Collections.Generic.List<IxdeZo.Data.ArtifactSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.ArtifactSaveData>));
                    
                    gen_to_be_invoked.SaveHeroArtifactData( _artifactList );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one list of DungeonSaveData from slot 2; no other stack slot is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroDungeonData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.DungeonSaveData> _dungeonInfoSaveDatas = (System.Collections.Generic.List<IxdeZo.Data.DungeonSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.DungeonSaveData>));
                    
                    gen_to_be_invoked.SaveHeroDungeonData( _dungeonInfoSaveDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// SaveDressStoreData takes the same NormalStoreItemSaveData list type and adds a string in
        /// slot 3. The two callbacks differ only by name and by that extra argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveCommonStoreData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData> _normalStoreData = (System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData>));
                    
                    gen_to_be_invoked.SaveCommonStoreData( _normalStoreData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the store list from slot 2 and then the mark string from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveDressStoreData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData> _normalStoreData = (System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.NormalStoreItemSaveData>));
                    // The mark is read with lua_tostring, not the translator, so it follows Lua's
                    // rules for turning numbers into strings.
                    string _mark = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SaveDressStoreData( _normalStoreData, _mark );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single GeniusStoreSaveData object rather than a list, unlike the other store
        /// saves here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGeniusStoreData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GeniusStoreSaveData _storeData = (IxdeZo.Data.GeniusStoreSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GeniusStoreSaveData));
                    
                    gen_to_be_invoked.SaveGeniusStoreData( _storeData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// SaveWorldStoreData below takes this exact list type, GuildStoreSaveData. Lua therefore
        /// chooses between the guild and world saves only by the method name it calls.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuildStoreData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData> _datas = (System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData>));
                    
                    gen_to_be_invoked.SaveGuildStoreData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the same GuildStoreSaveData list type as the guild store callback. A list meant
        /// for the guild store passes every conversion here too.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveWorldStoreData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData> _datas = (System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GuildStoreSaveData>));
                    
                    gen_to_be_invoked.SaveWorldStoreData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads three task lists of distinct element types: achievement tasks from slot 2, daily
        /// tasks from slot 3 and chest tasks from slot 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTaskData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.AchievementTaskSaveData> _achievementData = (System.Collections.Generic.List<IxdeZo.Data.AchievementTaskSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.AchievementTaskSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.DailyTaskSaveData> _dailyData = (System.Collections.Generic.List<IxdeZo.Data.DailyTaskSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.DailyTaskSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.ChestTaskSaveData> _chestData = (System.Collections.Generic.List<IxdeZo.Data.ChestTaskSaveData>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<IxdeZo.Data.ChestTaskSaveData>));
                    
                    // The three lists are passed in slot order.
                    gen_to_be_invoked.SaveTaskData( _achievementData, _dailyData, _chestData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single GuildTaskCommonSaveData. The task lists themselves go through
        /// SaveGuildTaskList.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuildTaskData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GuildTaskCommonSaveData _commonData = (IxdeZo.Data.GuildTaskCommonSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GuildTaskCommonSaveData));
                    
                    gen_to_be_invoked.SaveGuildTaskData( _commonData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Both lists share the GuildTaskSaveData element type. Slot 2 is the current list and slot
        /// 3 is the history list, so swapping them in Lua converts cleanly and reverses their
        /// roles.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuildTaskList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData> _curTaskList = (System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData> _hisTaskList = (System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.GuildTaskSaveData>));
                    
                    gen_to_be_invoked.SaveGuildTaskList( _curTaskList, _hisTaskList );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one GameStatisticsSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveServerGameStatistics(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GameStatisticsSaveData _datas = (IxdeZo.Data.GameStatisticsSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GameStatisticsSaveData));
                    
                    gen_to_be_invoked.SaveServerGameStatistics( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one DailyCommonSaveData from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveDailyResetData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.DailyCommonSaveData _commonData = (IxdeZo.Data.DailyCommonSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.DailyCommonSaveData));
                    
                    gen_to_be_invoked.SaveDailyResetData( _commonData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The local is named commonData, but it is converted to SignUpManagerSaveData, which is
        /// the type SaveSignUpData receives.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveSignUpData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.SignUpManagerSaveData _commonData = (IxdeZo.Data.SignUpManagerSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.SignUpManagerSaveData));
                    
                    gen_to_be_invoked.SaveSignUpData( _commonData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one UpgradeSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveUpgradeData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.UpgradeSaveData _datas = (IxdeZo.Data.UpgradeSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.UpgradeSaveData));
                    
                    gen_to_be_invoked.SaveUpgradeData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a common object in slot 2 and an EDActivitySaveData list in slot 3. The same list
        /// element type appears in the purchase, develop-fund, time-limited-gift, power-rank and
        /// pet-activity callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveEDActivityData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.EDActivityCommonSaveData _commonData = (IxdeZo.Data.EDActivityCommonSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.EDActivityCommonSaveData));
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _activityDatas = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    
                    // The common object comes first and the activity list second, matching slots 2
                    // and 3.
                    gen_to_be_invoked.SaveEDActivityData( _commonData, _activityDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single SecretStageSaveData in slot 2 and a SecretSaveData list in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTeamSecretData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.SecretStageSaveData _stageDatas = (IxdeZo.Data.SecretStageSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.SecretStageSaveData));
                    System.Collections.Generic.List<IxdeZo.Data.SecretSaveData> _secretDatas = (System.Collections.Generic.List<IxdeZo.Data.SecretSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.SecretSaveData>));
                    
                    gen_to_be_invoked.SaveTeamSecretData( _stageDatas, _secretDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one PrivilegeRewardSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePrivilegeData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PrivilegeRewardSaveData> _curDatas = (System.Collections.Generic.List<IxdeZo.Data.PrivilegeRewardSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PrivilegeRewardSaveData>));
                    
                    gen_to_be_invoked.SavePrivilegeData( _curDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one MagicCardSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveMagicCardData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.MagicCardSaveData> _cardDatas = (System.Collections.Generic.List<IxdeZo.Data.MagicCardSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.MagicCardSaveData>));
                    
                    gen_to_be_invoked.SaveMagicCardData( _cardDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuiderData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    // This argument's element type comes from the FensaVel.Guider namespace rather
                    // than IxdeZo.Data.
                    System.Collections.Generic.List<FensaVel.Guider.GuiderSaveData> _itemData = (System.Collections.Generic.List<FensaVel.Guider.GuiderSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<FensaVel.Guider.GuiderSaveData>));
                    
                    // Forwards the converted guider list as the only argument.
                    gen_to_be_invoked.SaveGuiderData( _itemData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes nothing but the instance. Extra Lua arguments are ignored, because only slot 1 is
        /// read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHeroTotalAttri(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                    
                    gen_to_be_invoked.SaveHeroTotalAttri(  );
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one OffLineRewardSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveOfflineRewardData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.OffLineRewardSaveData _datas = (IxdeZo.Data.OffLineRewardSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.OffLineRewardSaveData));
                    
                    gen_to_be_invoked.SaveOfflineRewardData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one PlateRewardSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTurnPlateData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.PlateRewardSaveData _datas = (IxdeZo.Data.PlateRewardSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.PlateRewardSaveData));
                    
                    gen_to_be_invoked.SaveTurnPlateData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one EDStageChestInfoSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveStageChestData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EDStageChestInfoSaveData> _stageChestData = (System.Collections.Generic.List<IxdeZo.Data.EDStageChestInfoSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EDStageChestInfoSaveData>));
                    
                    gen_to_be_invoked.SaveStageChestData( _stageChestData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a single HappySevenDaySaveData in slot 2, followed by a HappySevenSaveData list in
        /// slot 3. The element names differ by one word, and they are two distinct types.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveHappySevenDayData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.HappySevenDaySaveData _data1 = (IxdeZo.Data.HappySevenDaySaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.HappySevenDaySaveData));
                    System.Collections.Generic.List<IxdeZo.Data.HappySevenSaveData> _datas = (System.Collections.Generic.List<IxdeZo.Data.HappySevenSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.HappySevenSaveData>));
                    
                    gen_to_be_invoked.SaveHappySevenDayData( _data1, _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a PetSaveData list, the same type as SaveServerPetData below. The two callbacks
        /// accept identical input, and only the name decides which C# method runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveServerPetSlotData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetSaveData> _pets = (System.Collections.Generic.List<IxdeZo.Data.PetSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetSaveData>));
                    
                    gen_to_be_invoked.SaveServerPetSlotData( _pets );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Same argument shape as the pet slot callback: one PetSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveServerPetData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetSaveData> _pets = (System.Collections.Generic.List<IxdeZo.Data.PetSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetSaveData>));
                    
                    gen_to_be_invoked.SaveServerPetData( _pets );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one PetFragSaveData list from slot 2. The local is named comps.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveServerPetFragData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetFragSaveData> _comps = (System.Collections.Generic.List<IxdeZo.Data.PetFragSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetFragSaveData>));
                    
                    gen_to_be_invoked.SaveServerPetFragData( _comps );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one PetDrawingSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePetDrawingData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetDrawingSaveData> _drawDatas = (System.Collections.Generic.List<IxdeZo.Data.PetDrawingSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetDrawingSaveData>));
                    
                    gen_to_be_invoked.SavePetDrawingData( _drawDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a PetEggSaveData list. SavePetGiftData below takes the same element type, so egg
        /// and gift data cannot be told apart by type here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePetEggData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData> _eggs = (System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData>));
                    
                    gen_to_be_invoked.SavePetEggData( _eggs );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The gift list is converted to List&lt;PetEggSaveData&gt;, which is the same type as the
        /// egg callback's list.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePetGiftData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData> _gift = (System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.PetEggSaveData>));
                    
                    gen_to_be_invoked.SavePetGiftData( _gift );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Both arguments are EDActivitySaveData lists, in slots 2 and 3. They are separated only
        /// by position, so data1 must come before data2 in the Lua call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePurchaseActivityData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data1 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data2 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    
                    gen_to_be_invoked.SavePurchaseActivityData( _data1, _data2 );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one SevenDayActivitySaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveSevenDayDiamondData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.SevenDayActivitySaveData> _data = (System.Collections.Generic.List<IxdeZo.Data.SevenDayActivitySaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.SevenDayActivitySaveData>));
                    
                    gen_to_be_invoked.SaveSevenDayDiamondData( _data );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a FundSaveClass object in slot 2 and an EDActivitySaveData list in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveDevelopFundData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.FundSaveClass _data1 = (IxdeZo.Data.FundSaveClass)translator.GetObject(L, 2, typeof(IxdeZo.Data.FundSaveClass));
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data2 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    
                    gen_to_be_invoked.SaveDevelopFundData( _data1, _data2 );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The callback with the most list arguments. It reads a CommonTimeLimitedSaveClass from
        /// slot 2, a TimeLimitedGiftSaveData list from slot 3, and then three EDActivitySaveData
        /// lists from slots 4, 5 and 6.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTimeLimitedGiftData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.CommonTimeLimitedSaveClass _data = (IxdeZo.Data.CommonTimeLimitedSaveClass)translator.GetObject(L, 2, typeof(IxdeZo.Data.CommonTimeLimitedSaveClass));
                    System.Collections.Generic.List<IxdeZo.Data.TimeLimitedGiftSaveData> _data1 = (System.Collections.Generic.List<IxdeZo.Data.TimeLimitedGiftSaveData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.TimeLimitedGiftSaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data2 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data3 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 5, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    // Slots 4, 5 and 6 share one list type, so data2, data3 and data4 are told
                    // apart only by order. Shifting one of them in the Lua call still converts and
                    // reaches the wrong parameter.
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _data4 = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 6, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    
                    // All five values are forwarded in slot order after every conversion has
                    // succeeded.
                    gen_to_be_invoked.SaveTimeLimitedGiftData( _data, _data1, _data2, _data3, _data4 );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one EDActivitySaveData list from slot 2. The local is named serverData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePowerRankReward(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _serverData = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    
                    gen_to_be_invoked.SavePowerRankReward( _serverData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one GuildCommonSaveData from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuildData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GuildCommonSaveData _data = (IxdeZo.Data.GuildCommonSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GuildCommonSaveData));
                    
                    gen_to_be_invoked.SaveGuildData( _data );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one GuildBossRewardSaveData from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGuildBossRewardData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GuildBossRewardSaveData _data = (IxdeZo.Data.GuildBossRewardSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GuildBossRewardSaveData));
                    
                    gen_to_be_invoked.SaveGuildBossRewardData( _data );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one WorldBossModuleSaveData from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveWorldBossData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.WorldBossModuleSaveData _saveData = (IxdeZo.Data.WorldBossModuleSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.WorldBossModuleSaveData));
                    
                    gen_to_be_invoked.SaveWorldBossData( _saveData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one BlackListSaveData from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveBlackListData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.BlackListSaveData _saveData = (IxdeZo.Data.BlackListSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.BlackListSaveData));
                    
                    gen_to_be_invoked.SaveBlackListData( _saveData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Combines a list and a dictionary. Slot 2 holds the EquipJewelSaveData list, and slot 3
        /// holds a Dictionary&lt;int, int&gt; for the jewel bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveAllJewelData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EquipJewelSaveData> _jewelDatas = (System.Collections.Generic.List<IxdeZo.Data.EquipJewelSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EquipJewelSaveData>));
                    // The dictionary is converted through GetObject to the exact closed type
                    // Dictionary<int, int>, so both keys and values must fit int.
                    System.Collections.Generic.Dictionary<int, int> _jewelBagDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, int>));
                    
                    gen_to_be_invoked.SaveAllJewelData( _jewelDatas, _jewelBagDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes two Dictionary&lt;int, bool&gt; values, state data in slot 2 and reward data in
        /// slot 3. They share one type, so only their order keeps them apart.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveJewelLevelData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.Dictionary<int, bool> _stateDatas = (System.Collections.Generic.Dictionary<int, bool>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, bool>));
                    System.Collections.Generic.Dictionary<int, bool> _rewardDatas = (System.Collections.Generic.Dictionary<int, bool>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, bool>));
                    
                    gen_to_be_invoked.SaveJewelLevelData( _stateDatas, _rewardDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The list comes first here and the single object second: an EDActivitySaveData list in
        /// slot 2, then a PetActivitySaveData in slot 3. This is the reverse of the order used by
        /// SaveEDActivityData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SavePetActivityData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData> _later = (System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.EDActivitySaveData>));
                    IxdeZo.Data.PetActivitySaveData _now = (IxdeZo.Data.PetActivitySaveData)translator.GetObject(L, 3, typeof(IxdeZo.Data.PetActivitySaveData));
                    
                    gen_to_be_invoked.SavePetActivityData( _later, _now );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a WeeklyTaskSaveData list in slot 2 and a WeeklyActivitySaveData object in slot 3.
        /// As in the pet activity callback, the list comes first.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveWeeklyActivityData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.WeeklyTaskSaveData> _weeklyTasks = (System.Collections.Generic.List<IxdeZo.Data.WeeklyTaskSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.WeeklyTaskSaveData>));
                    IxdeZo.Data.WeeklyActivitySaveData _activityData = (IxdeZo.Data.WeeklyActivitySaveData)translator.GetObject(L, 3, typeof(IxdeZo.Data.WeeklyActivitySaveData));
                    
                    gen_to_be_invoked.SaveWeeklyActivityData( _weeklyTasks, _activityData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a draw id string from slot 2 and a CommonRewardData list from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendDrawingResult(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    // The draw id is read as text with lua_tostring, so a numeric id passed from
                    // Lua arrives in its string form.
                    string _drawId = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Generic.List<IxdeZo.Data.CommonRewardData> _broadCast = (System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>));
                    
                    gen_to_be_invoked.SendDrawingResult( _drawId, _broadCast );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Has the longest mixed argument list: a string in slot 2, a CommonRewardData list in slot
        /// 3, four integers in slots 4 to 7, a boolean in slot 8 and a pet id in slot 9.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendPetActivityResult(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    string _result = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Generic.List<IxdeZo.Data.CommonRewardData> _broadCast = (System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>));
                    // The four integers in slots 4 to 7 map to lz, lq, dr and hc in that order. A
                    // call like mgr:SendPetActivityResult(r, list, 1, 2, 3, 4, true, 7) gives lz
                    // 1, lq 2, dr 3, hc 4 and petId 7.
                    int _lz = LuaAPI.xlua_tointeger(L, 4);
                    int _lq = LuaAPI.xlua_tointeger(L, 5);
                    int _dr = LuaAPI.xlua_tointeger(L, 6);
                    int _hc = LuaAPI.xlua_tointeger(L, 7);
                    // lua_toboolean follows Lua truthiness: only nil and false give false. Passing
                    // 0 for isOpenNow gives true, and leaving slot 8 empty gives false.
                    bool _isOpenNow = LuaAPI.lua_toboolean(L, 8);
                    int _petId = LuaAPI.xlua_tointeger(L, 9);
                    
                    // The eight values are passed in slot order, with petId last even though it is
                    // read after the boolean.
                    gen_to_be_invoked.SendPetActivityResult( _result, _broadCast, _lz, _lq, _dr, _hc, _isOpenNow, _petId );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads seven Dictionary&lt;int, int&gt; counters from slots 2 to 8, followed by a
        /// GameCountSaveData summary in slot 9.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGameCountData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.Dictionary<int, int> _heroSkillCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
                    System.Collections.Generic.Dictionary<int, int> _heroBuffCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, int>));
                    System.Collections.Generic.Dictionary<int, int> _enemySkillCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 4, typeof(System.Collections.Generic.Dictionary<int, int>));
                    System.Collections.Generic.Dictionary<int, int> _enemyBuffCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<int, int>));
                    System.Collections.Generic.Dictionary<int, int> _checkPointCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 6, typeof(System.Collections.Generic.Dictionary<int, int>));
                    // The seven dictionaries share one type. Swapping, for example, the daily and
                    // weekly counters in the Lua call still converts cleanly and sends each to the
                    // other's parameter.
                    System.Collections.Generic.Dictionary<int, int> _dailyCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 7, typeof(System.Collections.Generic.Dictionary<int, int>));
                    System.Collections.Generic.Dictionary<int, int> _weeklyCountDatas = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 8, typeof(System.Collections.Generic.Dictionary<int, int>));
                    // The summary object is the ninth stack value. A Lua call that supplies fewer
                    // than seven dictionaries moves it out of slot 9.
                    IxdeZo.Data.GameCountSaveData _summaryData = (IxdeZo.Data.GameCountSaveData)translator.GetObject(L, 9, typeof(IxdeZo.Data.GameCountSaveData));
                    
                    gen_to_be_invoked.SaveGameCountData( _heroSkillCountDatas, _heroBuffCountDatas, _enemySkillCountDatas, _enemyBuffCountDatas, _checkPointCountDatas, _dailyCountDatas, _weeklyCountDatas, _summaryData );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one TotemSaveData list from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTotemData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    System.Collections.Generic.List<IxdeZo.Data.TotemSaveData> _totemDatas = (System.Collections.Generic.List<IxdeZo.Data.TotemSaveData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.TotemSaveData>));
                    
                    gen_to_be_invoked.SaveTotemData( _totemDatas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one AdventureSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveAdventureData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.AdventureSaveData _data = (IxdeZo.Data.AdventureSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.AdventureSaveData));
                    
                    gen_to_be_invoked.SaveAdventureData( _data );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one GameSettingSaveData object from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGameSettingData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    IxdeZo.Data.GameSettingSaveData _datas = (IxdeZo.Data.GameSettingSaveData)translator.GetObject(L, 2, typeof(IxdeZo.Data.GameSettingSaveData));
                    
                    gen_to_be_invoked.SaveGameSettingData( _datas );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// This is the one method callback here that returns a value to Lua: the key string is read
        /// from slot 2, and the boolean result is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ValidateLocalData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    string _saveKey = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.ValidateLocalData( _saveKey );
                        // The C# bool becomes a Lua boolean, so local ok =
                        // mgr:ValidateLocalData(key) yields true or false, never nil.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    // Returns 1 because exactly one value, the pushed boolean, is the call's
                    // result.
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes nothing but the instance and returns nothing. Any extra Lua arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendServerDataRequest(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                    
                    gen_to_be_invoked.SendServerDataRequest(  );
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes one LitJson JsonData from slot 2. Lua must pass an existing JsonData object that
        /// the translator can convert to that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnGetServerData(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
            
		    try {
                {
                    LitJson.JsonData _data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    // Forwards the JsonData to OnGetServerData. The callback returns 0, so nothing
                    // the method produces reaches Lua through this wrapper.
                    gen_to_be_invoked.OnGetServerData( _data );
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Backs the TotalKeyNum getter. Lua reads it with dot syntax, mgr.TotalKeyNum, and the
        /// instance still arrives in slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalKeyNum(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		
            try {
                
			    // Unlike the method callbacks, this getter fetches and casts the instance inside
			    // the try, so a failure here is reported as a c# exception Lua error.
			    IxdeZo.Data.ServerDataManager gen_to_be_invoked = (IxdeZo.Data.ServerDataManager)translator.FastGetCSObj(L, 1);
                // Pushes the property as a Lua integer. If TotalKeyNum is 12, mgr.TotalKeyNum
                // reads 12 in Lua.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotalKeyNum);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The success path falls through to this return of 1 for the pushed integer, while the
            // catch returns from inside its own block.
            return 1;
        }
        
    }
}
