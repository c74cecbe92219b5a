/*
 * Exposes IxdeZo.Data.EDActivityManager to Lua through xLua. __Register fills the type's method,
 * getter and setter tables with the static callbacks below, and gives the class table a
 * constructor. After that, Lua code holding a manager reaches these callbacks by member name. Each
 * callback finds the ObjectTranslator bound to the Lua state, takes the manager from stack slot 1,
 * converts the remaining slots to C# values, makes one call or property access, and pushes any
 * result back. Exceptions inside the try blocks become Lua errors carrying the exception text.
 * This class keeps no state of its own; all data lives on the manager instance being called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// This class registers IxdeZo.Data.EDActivityManager with xLua so Lua scripts can construct
    /// it, call its methods and read or write its members. Every entry point has the lua_CSFunction
    /// shape: it takes the Lua state, reads arguments from the stack and returns the number of
    /// results it pushed.
    /// </summary>
    public class IxdeZoDataEDActivityManagerWrap
    {
        
        /// <summary>
        /// Every member of this class is static and the constructor has no body, so creating an
        /// instance sets nothing up; registration happens only through __Register.
        /// </summary>
        public IxdeZoDataEDActivityManagerWrap()
        {
        }
        
        /// <summary>
        /// Builds the Lua-side metadata for EDActivityManager on the given state. It must run
        /// before Lua touches a manager instance, because the callbacks below are only reachable
        /// through the tables it fills.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Each Lua state has its own translator. Every callback looks it up again from L
            // instead of caching one, so the same code serves whichever state calls it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 21, 18 and 7 match the method, getter and setter registrations that follow,
            // counted one by one. Adding or removing a RegisterFunc call without changing the
            // matching number leaves the count out of step with the list.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.EDActivityManager), L, translator, 0, 21, 18, 7, -1);
            // Index -3 is the method table opened by BeginObjectRegister. Lua resolves
            // manager:Register(...) and the other twenty method names here.
            Utils.RegisterFunc(L, -3, "Register", _m_Register);
            Utils.RegisterFunc(L, -3, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, -3, "ResetSevenDayLogin", _m_ResetSevenDayLogin);
            Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
            Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, -3, "SendChangeCode", _m_SendChangeCode);
            Utils.RegisterFunc(L, -3, "HandleChangeCode", _m_HandleChangeCode);
            Utils.RegisterFunc(L, -3, "SortActivityList", _m_SortActivityList);
            Utils.RegisterFunc(L, -3, "GoRefreshActivityDaily", _m_GoRefreshActivityDaily);
            Utils.RegisterFunc(L, -3, "GetReward", _m_GetReward);
            Utils.RegisterFunc(L, -3, "SetActivityValue", _m_SetActivityValue);
            Utils.RegisterFunc(L, -3, "GetFristBuyReward", _m_GetFristBuyReward);
            Utils.RegisterFunc(L, -3, "GetKeyFromServer", _m_GetKeyFromServer);
            Utils.RegisterFunc(L, -3, "SetActivityReward", _m_SetActivityReward);
            Utils.RegisterFunc(L, -3, "SetRewardData", _m_SetRewardData);
            Utils.RegisterFunc(L, -3, "GetShowActivity", _m_GetShowActivity);
            Utils.RegisterFunc(L, -3, "GetActivityInfo", _m_GetActivityInfo);
            Utils.RegisterFunc(L, -3, "Save", _m_Save);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "LoadServerData", _m_LoadServerData);
            // Index -2 is the getter table. All eighteen readable members are listed.
            // HasNewActivity, the Is* flags and the three *Discount values appear only here and
            // have no setter entry, so Lua cannot assign them through this wrapper.
            Utils.RegisterFunc(L, -2, "ActivityDay", _g_get_ActivityDay);
            Utils.RegisterFunc(L, -2, "HasNewActivity", _g_get_HasNewActivity);
            Utils.RegisterFunc(L, -2, "IsInGeniusActivity", _g_get_IsInGeniusActivity);
            Utils.RegisterFunc(L, -2, "GeniusDiscount", _g_get_GeniusDiscount);
            Utils.RegisterFunc(L, -2, "IsInPetActivity", _g_get_IsInPetActivity);
            Utils.RegisterFunc(L, -2, "PetDiscount", _g_get_PetDiscount);
            Utils.RegisterFunc(L, -2, "IsMakeEquipActivity", _g_get_IsMakeEquipActivity);
            Utils.RegisterFunc(L, -2, "MakeDiscount", _g_get_MakeDiscount);
            Utils.RegisterFunc(L, -2, "IsDungeonRewardDouble", _g_get_IsDungeonRewardDouble);
            Utils.RegisterFunc(L, -2, "IsPvpRewardDouble", _g_get_IsPvpRewardDouble);
            Utils.RegisterFunc(L, -2, "IsSecretRewardDouble", _g_get_IsSecretRewardDouble);
            Utils.RegisterFunc(L, -2, "IsFirstBuyGet", _g_get_IsFirstBuyGet);
            Utils.RegisterFunc(L, -2, "activityKey", _g_get_activityKey);
            Utils.RegisterFunc(L, -2, "ActivityKeyList", _g_get_ActivityKeyList);
            Utils.RegisterFunc(L, -2, "AllActivityDic", _g_get_AllActivityDic);
            Utils.RegisterFunc(L, -2, "FirstBuyActivity", _g_get_FirstBuyActivity);
            Utils.RegisterFunc(L, -2, "SevenDayLogInActivityDic", _g_get_SevenDayLogInActivityDic);
            Utils.RegisterFunc(L, -2, "FirstBuyRewardList", _g_get_FirstBuyRewardList);
            // Index -1 is the setter table. Only these seven members accept assignment from Lua,
            // and each name has a matching getter above.
            Utils.RegisterFunc(L, -1, "ActivityDay", _s_set_ActivityDay);
            Utils.RegisterFunc(L, -1, "activityKey", _s_set_activityKey);
            Utils.RegisterFunc(L, -1, "ActivityKeyList", _s_set_ActivityKeyList);
            Utils.RegisterFunc(L, -1, "AllActivityDic", _s_set_AllActivityDic);
            Utils.RegisterFunc(L, -1, "FirstBuyActivity", _s_set_FirstBuyActivity);
            Utils.RegisterFunc(L, -1, "SevenDayLogInActivityDic", _s_set_SevenDayLogInActivityDic);
            Utils.RegisterFunc(L, -1, "FirstBuyRewardList", _s_set_FirstBuyRewardList);
            // Closes the three tables opened above. All the remaining arguments are null, so
            // nothing beyond those tables is added to the instance metatable.
            Utils.EndObjectRegister(typeof(IxdeZo.Data.EDActivityManager), L, translator, null, null,
                null, null, null);

            // Opens the class table that Lua sees as the type itself. __CreateInstance becomes its
            // constructor. The 1 matches the single RegisterObject call below, and the zeros mean
            // no static getters or setters.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.EDActivityManager), L, __CreateInstance, 1, 0, 0);
            // Index -4 is the class table. Storing the System.Type under UnderlyingSystemType lets
            // Lua code obtain the C# type object from the class.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.EDActivityManager));
            
			
			// Finishes the class table. Before this call, the constructor and UnderlyingSystemType
			// are not yet attached to the type.
			Utils.EndClassRegister(typeof(IxdeZo.Data.EDActivityManager), L, translator);
        }
        
        /// <summary>
        /// Runs when Lua calls the class table. It accepts only the zero-argument form and returns
        /// the new manager as one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try
            {
                // Calling the class table passes the table itself as the first stack item, so a
                // count of exactly 1 means Lua supplied no constructor arguments. A call with
                // arguments, such as Manager(5), has a count of 2 and falls through to the
                // invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
					// The new object is handed to the translator, which gives Lua a handle to it.
					// Lua reaches it through that handle from then on.
					IxdeZo.Data.EDActivityManager gen_ret = new IxdeZo.Data.EDActivityManager();
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception from the constructor is not allowed to cross into native code. Its
                // full text, including the stack trace from the exception's string form, becomes
                // the Lua error message.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count is wrong. luaL_error raises a Lua error and never
            // returns normally; the return only satisfies the int signature.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.EDActivityManager constructor!");
            
        }
        
        
        /// <summary>
        /// Called from Lua as manager:Register(key). Colon syntax puts the manager in slot 1 and
        /// the key in slot 2, the layout every _m_ callback below relies on.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			// lua_tostring accepts a string, or a number that Lua turns into its
            			// decimal text. For example, manager:Register(7) passes the string "7".
            			string _key = LuaAPI.lua_tostring(L, 2);
            			
            			gen_to_be_invoked.Register( _key );
            			
            			
            			
            			// Zero results are pushed, so the Lua call evaluates to nothing.
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Takes two arguments after the manager: a string in slot 2 and a Hashtable in slot 3,
        /// forwarded in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EventHandler(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			string _str = LuaAPI.lua_tostring(L, 2);
            		// The value in slot 3 is converted and then cast to Hashtable. If the
            		// translator yields an object of another type, the cast throws, and the catch
            		// turns that into a Lua error.
            		System.Collections.Hashtable _ht = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
            			
            			gen_to_be_invoked.EventHandler( _str, _ht );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Takes no arguments beyond the manager. Nothing checks the stack size, so extra Lua
        /// arguments are ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ResetSevenDayLogin(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.ResetSevenDayLogin(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            // Any exception from the reset reaches Lua as an error with the exception text. Lua
            // code that must keep going after a failure has to wrap the call in pcall.
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards a bare call to InitLocalData on the manager in slot 1. Like the other
        /// no-argument entries, it reads nothing past slot 1 and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InitLocalData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.InitLocalData(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Same shape as the call above, but targeting InitNewHeroData. Only the method invoked
        /// differs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InitNewHeroData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.InitNewHeroData(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards to InitEventListener. Its effect on the manager is kept on the C# side, and
        /// this wrapper pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InitEventListener(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.InitEventListener(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Reads one string, the code value, from slot 2 and forwards it unchanged. Numbers are
        /// turned into their text form on the way.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SendChangeCode(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			string _acCode = LuaAPI.lua_tostring(L, 2);
            			
            			gen_to_be_invoked.SendChangeCode( _acCode );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Expects a LitJson.JsonData object in slot 2. The cast rejects any value the translator
        /// turns into a different type, and the catch reports it as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_HandleChangeCode(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		LitJson.JsonData _data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
            			
            			gen_to_be_invoked.HandleChangeCode( _data );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards a List&lt;BaseActivityInfo&gt; from slot 2. Nothing is returned to Lua, so any
        /// outcome is visible only through the list passed in or through the manager.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SortActivityList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		// The target type is given explicitly, so the translator converts slot 2
            		// toward List<BaseActivityInfo>. The cast then checks that the result really
            		// is that list type.
            		System.Collections.Generic.List<IxdeZo.Data.BaseActivityInfo> _actList = (System.Collections.Generic.List<IxdeZo.Data.BaseActivityInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.BaseActivityInfo>));
            			
            			gen_to_be_invoked.SortActivityList( _actList );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards a parameterless call to GoRefreshActivityDaily. No result is pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GoRefreshActivityDaily(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.GoRefreshActivityDaily(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Takes one BaseActivityInfo from slot 2. Any object the translator yields that is not a
        /// BaseActivityInfo or one of its subclasses fails the cast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetReward(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		IxdeZo.Data.BaseActivityInfo _activityInfo = (IxdeZo.Data.BaseActivityInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.BaseActivityInfo));
            			
            			gen_to_be_invoked.GetReward( _activityInfo );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// The server activity id arrives as a Lua integer in slot 2. For example,
        /// manager:SetActivityValue(12) forwards 12.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetActivityValue(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			int _serverActID = LuaAPI.xlua_tointeger(L, 2);
            			
            			gen_to_be_invoked.SetActivityValue( _serverActID );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards a parameterless call to GetFristBuyReward, using that spelling as the member
        /// name on both sides. No value comes back to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetFristBuyReward(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.GetFristBuyReward(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Passes the JsonData from slot 2 to GetKeyFromServer. It follows the same conversion and
        /// cast rules as the other JsonData entries in this class.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetKeyFromServer(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		LitJson.JsonData _data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
            			
            			gen_to_be_invoked.GetKeyFromServer( _data );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Passes a JsonData from slot 2 to SetActivityReward. Any exception raised while the
        /// manager processes it becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetActivityReward(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		LitJson.JsonData _data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
            			
            			gen_to_be_invoked.SetActivityReward( _data );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Takes an ActivityRewardData object from slot 2 and hands it to SetRewardData. Nothing is
        /// pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetRewardData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		IxdeZo.Data.ActivityRewardData _rewardData = (IxdeZo.Data.ActivityRewardData)translator.GetObject(L, 2, typeof(IxdeZo.Data.ActivityRewardData));
            			
            			gen_to_be_invoked.SetRewardData( _rewardData );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// The only list-returning method here. The List&lt;ActivityInfo&gt; from GetShowActivity
        /// is pushed as a single Lua value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetShowActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
                        	System.Collections.Generic.List<IxdeZo.Data.ActivityInfo> gen_ret = gen_to_be_invoked.GetShowActivity(  );
            			// The translator decides how the list is represented in Lua. Either way,
            			// exactly one stack slot holds it, which the return of 1 reports.
            			translator.Push(L, gen_ret);
                    
                    
                    
                    // Returning 1 tells Lua that one value, the pushed list, is the call's result.
                    return 1;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Looks up one ActivityInfo by a string key in slot 2 and returns it to Lua as a single
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetActivityInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    
                        IxdeZo.Data.ActivityInfo gen_ret = gen_to_be_invoked.GetActivityInfo( _key );
                        // Whatever GetActivityInfo returns is pushed as is. The lookup logic for a
                        // missing key lives in the manager, not here.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards a parameterless call to Save. How data is stored is up to the manager; this
        /// entry just invokes it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Save(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.Save(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Forwards a parameterless call to Load, with no arguments read and no result pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Load(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            			
            			gen_to_be_invoked.Load(  );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Passes the JsonData in slot 2 to LoadServerData. As with the other JsonData entries, an
        /// argument of another type fails the cast and ends as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoadServerData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            			IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
            
            try {
            		LitJson.JsonData _data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
            			
            			gen_to_be_invoked.LoadServerData( _data );
            			
            			
            			
            			return 0;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        /// <summary>
        /// Getter for ActivityDay. The manager is read from slot 1, and the current value is pushed
        /// through the translator's general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ActivityDay(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    // ActivityDay has the ObscuredInt type, as its setter below shows, so it goes
                    // through translator.Push rather than a plain integer push.
                    translator.Push(L, gen_to_be_invoked.ActivityDay);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            // Reached only when no exception occurred. The single pushed value is the property's
            // value.
            return 1;
        }
        
        /// <summary>
        /// Boolean properties such as HasNewActivity are pushed with lua_pushboolean. Lua therefore
        /// receives true or false directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_HasNewActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewActivity);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsInGeniusActivity as a Lua boolean. No setter is registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsInGeniusActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInGeniusActivity);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// GeniusDiscount is pushed through the translator's general Push, not a type-specific push
        /// call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_GeniusDiscount(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.GeniusDiscount);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsInPetActivity as a Lua boolean. Like the other flags, Lua can only read it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsInPetActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInPetActivity);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes PetDiscount through translator.Push, the same way as the other two discount
        /// values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PetDiscount(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.PetDiscount);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsMakeEquipActivity as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsMakeEquipActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsMakeEquipActivity);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes MakeDiscount through translator.Push. This value has a getter only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_MakeDiscount(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.MakeDiscount);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsDungeonRewardDouble as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsDungeonRewardDouble(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDungeonRewardDouble);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsPvpRewardDouble as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsPvpRewardDouble(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsPvpRewardDouble);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsSecretRewardDouble as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsSecretRewardDouble(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsSecretRewardDouble);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Reads IsFirstBuyGet as a Lua boolean. It has no matching setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsFirstBuyGet(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsFirstBuyGet);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// activityKey is pushed with xlua_pushinteger, so Lua sees a plain integer. Its setter
        /// reads it back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_activityKey(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.activityKey);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// ActivityKeyList is pushed as one value through the translator. Its setter expects a
        /// List&lt;string&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ActivityKeyList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.ActivityKeyList);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes AllActivityDic. Its setter shows the type Dictionary&lt;string, ActivityInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_AllActivityDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.AllActivityDic);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes the FirstBuyActivity object. Assigning it from Lua requires a
        /// FirstBuyActivityInfo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_FirstBuyActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.FirstBuyActivity);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes SevenDayLogInActivityDic, a Dictionary&lt;int, EDActivityInfo&gt; as its setter
        /// shows.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_SevenDayLogInActivityDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.SevenDayLogInActivityDic);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Pushes FirstBuyRewardList, a List&lt;CommonRewardData&gt; as its setter shows.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_FirstBuyRewardList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                    IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.FirstBuyRewardList);
                } catch(System.Exception gen_e) {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Runs for manager.ActivityDay = v in Lua. The manager is in slot 1 and the new value in
        /// slot 2, the layout every _s_set_ callback relies on.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ActivityDay(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;
                // translator.Get with an out parameter converts slot 2 into an ObscuredInt. The
                // property is assigned only after that conversion succeeds.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.ActivityDay = gen_value;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero results, since assignment in Lua yields no value.
            return 0;
        }
        
        /// <summary>
        /// Runs for manager.activityKey = n. Slot 2 is read with xlua_tointeger; for example,
        /// assigning 5 stores 5.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_activityKey(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.activityKey = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces ActivityKeyList with the List&lt;string&gt; converted from slot 2. The
        /// manager's previous list reference is overwritten as a whole.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ActivityKeyList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                // If slot 2 converts to something other than List<string>, the cast throws. The
                // property then keeps its old value, and Lua gets an error.
                gen_to_be_invoked.ActivityKeyList = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the whole AllActivityDic. Lua cannot add single entries through this setter,
        /// only swap in a complete Dictionary&lt;string, ActivityInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_AllActivityDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AllActivityDic = (System.Collections.Generic.Dictionary<string, IxdeZo.Data.ActivityInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, IxdeZo.Data.ActivityInfo>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns FirstBuyActivity from slot 2. The value must convert to FirstBuyActivityInfo, or
        /// the cast raises an error through the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_FirstBuyActivity(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FirstBuyActivity = (IxdeZo.Data.FirstBuyActivityInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.FirstBuyActivityInfo));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces SevenDayLogInActivityDic with a Dictionary&lt;int, EDActivityInfo&gt; from slot
        /// 2, keyed by integers unlike AllActivityDic's string keys.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_SevenDayLogInActivityDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SevenDayLogInActivityDic = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.EDActivityInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.EDActivityInfo>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces FirstBuyRewardList with a List&lt;CommonRewardData&gt; from slot 2. As with
        /// every setter here, the assignment happens only when conversion and cast succeed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_FirstBuyRewardList(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                IxdeZo.Data.EDActivityManager gen_to_be_invoked = (IxdeZo.Data.EDActivityManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FirstBuyRewardList = (System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<IxdeZo.Data.CommonRewardData>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
