/*
 * Exposes IxdeZo.Data.TimeLimitedGiftManager to Lua scripts running under xLua. __Register must
 * run against a Lua state before any script can use the type. It fills an instance method table, a
 * getter table and a setter table, then a class table whose call creates a new manager through
 * __CreateInstance. Every other callback follows the same path: find the ObjectTranslator for the
 * state, take the manager from stack slot 1, convert the remaining Lua values, call the C# member,
 * then push any result and return how many values were pushed. Exceptions thrown inside each
 * callback's try block reach Lua as errors whose text starts with "c# exception:".
 */
#pragma warning disable 109
using LuaAPI = XLua.LuaDLL.Lua;
using XLua;
using System;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binding between Lua and IxdeZo.Data.TimeLimitedGiftManager. It holds no state; every entry
    /// is a static callback that finds the translator for the calling Lua state.
    /// </summary>
    public class IxdeZoDataTimeLimitedGiftManagerWrap 
    {
        
        /// <summary>
        /// A public parameterless constructor that sets nothing. No code in this class reads
        /// instance data, so the Lua side never needs an instance of the wrapper itself.
        /// </summary>
        public IxdeZoDataTimeLimitedGiftManagerWrap()
        {
        }
        
        
        /// <summary>
        /// Installs the whole binding for the manager type into Lua state L; scripts find members
        /// only through the tables built here. The instance-side block runs first and the
        /// class-side block second. Each Begin call is paired with the End call for the same type.
        /// The negative stack slots used between a pair only mean something while that pair's
        /// tables are open.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up from the pool by the state pointer, so this code serves
            // whichever Lua state calls it. Every callback below repeats this lookup instead of
            // keeping a copy.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts passed here agree with the registrations that follow: 0 metamethods, 18
            // methods, 23 getters and 16 setters. When a member is added to or removed from the
            // lists below, these numbers should be changed to match.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.TimeLimitedGiftManager), L, translator, 0, 18, 23, 16, -1);
            // Slot -3 is the method table. Each of the 18 names maps a Lua call such as
            // manager:Register(ip) to its _m_ callback. The first string is the name as Lua sees
            // it and must match the C# member the callback invokes.
            Utils.RegisterFunc(L, -3, "Register", _m_Register);
            Utils.RegisterFunc(L, -3, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, -3, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, -3, "InitNewHeroData", _m_InitNewHeroData);
            Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, -3, "ResetPrivilegeGift", _m_ResetPrivilegeGift);
            Utils.RegisterFunc(L, -3, "ResetPvpAccount", _m_ResetPvpAccount);
            Utils.RegisterFunc(L, -3, "ResetLogin", _m_ResetLogin);
            Utils.RegisterFunc(L, -3, "ResetDiamondCost", _m_ResetDiamondCost);
            Utils.RegisterFunc(L, -3, "ResetMoneyUse", _m_ResetMoneyUse);
            Utils.RegisterFunc(L, -3, "ResetPowerRank", _m_ResetPowerRank);
            Utils.RegisterFunc(L, -3, "SetLoginDaysValue", _m_SetLoginDaysValue);
            Utils.RegisterFunc(L, -3, "SetTotalMoneyValue", _m_SetTotalMoneyValue);
            Utils.RegisterFunc(L, -3, "SetTotalCostValue", _m_SetTotalCostValue);
            Utils.RegisterFunc(L, -3, "Save", _m_Save);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "LoadFromServer", _m_LoadFromServer);
            // Slot -2 is the getter table. Reading manager.Name from Lua runs the matching _g_get_
            // callback, and all 23 exposed properties have an entry here.
            Utils.RegisterFunc(L, -2, "IsInTotalPurchase", _g_get_IsInTotalPurchase);
            Utils.RegisterFunc(L, -2, "IsInTotalCost", _g_get_IsInTotalCost);
            Utils.RegisterFunc(L, -2, "IsInTotalLogin", _g_get_IsInTotalLogin);
            Utils.RegisterFunc(L, -2, "IsInTotalPvpAccount", _g_get_IsInTotalPvpAccount);
            Utils.RegisterFunc(L, -2, "HasNewTotalLogin", _g_get_HasNewTotalLogin);
            Utils.RegisterFunc(L, -2, "HasNewTotalPurchase", _g_get_HasNewTotalPurchase);
            Utils.RegisterFunc(L, -2, "HasNewTotalConsume", _g_get_HasNewTotalConsume);
            Utils.RegisterFunc(L, -2, "TotalLoginDays", _g_get_TotalLoginDays);
            Utils.RegisterFunc(L, -2, "TotalCostDiamond", _g_get_TotalCostDiamond);
            Utils.RegisterFunc(L, -2, "TotalMoney", _g_get_TotalMoney);
            Utils.RegisterFunc(L, -2, "PvpAccountVersion", _g_get_PvpAccountVersion);
            Utils.RegisterFunc(L, -2, "LoginVersion", _g_get_LoginVersion);
            Utils.RegisterFunc(L, -2, "CostDiamondVersion", _g_get_CostDiamondVersion);
            Utils.RegisterFunc(L, -2, "MoneyVersion", _g_get_MoneyVersion);
            Utils.RegisterFunc(L, -2, "PowerRankVersion", _g_get_PowerRankVersion);
            Utils.RegisterFunc(L, -2, "SumupDiamondVersion", _g_get_SumupDiamondVersion);
            Utils.RegisterFunc(L, -2, "DiamondPlateVersion", _g_get_DiamondPlateVersion);
            Utils.RegisterFunc(L, -2, "SevenDayLoginVersion", _g_get_SevenDayLoginVersion);
            Utils.RegisterFunc(L, -2, "PrivilegeGiftVersion", _g_get_PrivilegeGiftVersion);
            Utils.RegisterFunc(L, -2, "AllTimeLimitedGiftDic", _g_get_AllTimeLimitedGiftDic);
            Utils.RegisterFunc(L, -2, "AllLoginInfo", _g_get_AllLoginInfo);
            Utils.RegisterFunc(L, -2, "AllConsumeInfo", _g_get_AllConsumeInfo);
            Utils.RegisterFunc(L, -2, "AllPurchaseInfo", _g_get_AllPurchaseInfo);
            // Slot -1 is the setter table. Assigning manager.Name = value runs the matching
            // _s_set_ callback. Only 16 names appear, so the seven boolean IsIn... and HasNew...
            // properties have a getter but no setter entry here.
            Utils.RegisterFunc(L, -1, "TotalLoginDays", _s_set_TotalLoginDays);
            Utils.RegisterFunc(L, -1, "TotalCostDiamond", _s_set_TotalCostDiamond);
            Utils.RegisterFunc(L, -1, "TotalMoney", _s_set_TotalMoney);
            Utils.RegisterFunc(L, -1, "PvpAccountVersion", _s_set_PvpAccountVersion);
            Utils.RegisterFunc(L, -1, "LoginVersion", _s_set_LoginVersion);
            Utils.RegisterFunc(L, -1, "CostDiamondVersion", _s_set_CostDiamondVersion);
            Utils.RegisterFunc(L, -1, "MoneyVersion", _s_set_MoneyVersion);
            Utils.RegisterFunc(L, -1, "PowerRankVersion", _s_set_PowerRankVersion);
            Utils.RegisterFunc(L, -1, "SumupDiamondVersion", _s_set_SumupDiamondVersion);
            Utils.RegisterFunc(L, -1, "DiamondPlateVersion", _s_set_DiamondPlateVersion);
            Utils.RegisterFunc(L, -1, "SevenDayLoginVersion", _s_set_SevenDayLoginVersion);
            Utils.RegisterFunc(L, -1, "PrivilegeGiftVersion", _s_set_PrivilegeGiftVersion);
            Utils.RegisterFunc(L, -1, "AllTimeLimitedGiftDic", _s_set_AllTimeLimitedGiftDic);
            Utils.RegisterFunc(L, -1, "AllLoginInfo", _s_set_AllLoginInfo);
            Utils.RegisterFunc(L, -1, "AllConsumeInfo", _s_set_AllConsumeInfo);
            Utils.RegisterFunc(L, -1, "AllPurchaseInfo", _s_set_AllPurchaseInfo);
            // Closes the instance block. All five trailing arguments are null, so nothing beyond
            // the three tables filled above is handed over for instances.
            Utils.EndObjectRegister(typeof(IxdeZo.Data.TimeLimitedGiftManager), L, translator, null, null, null, null, null);

            
            // On the class side there is 1 field (UnderlyingSystemType) and no static getters or
            // setters. __CreateInstance becomes the handler for calling the class, so Lua
            // constructs an instance with CS.IxdeZo.Data.TimeLimitedGiftManager().
            Utils.BeginClassRegister(typeof(IxdeZo.Data.TimeLimitedGiftManager), L, __CreateInstance, 1, 0, 0);
            // Slot -4 is the class-side table this field goes into. A script can read the C# Type
            // object for the manager through the name UnderlyingSystemType.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.TimeLimitedGiftManager));
			
			
            // Ends the class block opened by BeginClassRegister. The RegisterObject call must stay
            // between that Begin and this End, because its slot -4 refers to a table the Begin
            // call opened.
            Utils.EndClassRegister(typeof(IxdeZo.Data.TimeLimitedGiftManager), L, translator);
        }
        
        /// <summary>
        /// Constructor bridge. When Lua calls the class table, that table arrives as the first
        /// stack value, so a stack of exactly 1 means the script passed no arguments.
        /// CS.IxdeZo.Data.TimeLimitedGiftManager() gives a stack of 1 and builds a manager.
        /// CS.IxdeZo.Data.TimeLimitedGiftManager(5) gives a stack of 2, skips the branch, and ends
        /// in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // Fetched before the try block; the constructor call and the push are the only steps
            // the exception handler covers.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IxdeZo.Data.TimeLimitedGiftManager gen_ret = new IxdeZo.Data.TimeLimitedGiftManager();
                    // The new manager is pushed through the translator as a C# object. Returning 1
                    // tells Lua that exactly one result sits on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception from the constructor becomes a Lua error. Its text is "c#
                // exception:" followed by the exception's string form, so a Lua caller can catch
                // it with pcall.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument-count check fails and no exception was thrown.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.Data.TimeLimitedGiftManager constructor!");
            
        }
        
        /// <summary>
        /// Bridge for Register. Lua calls it with colon syntax, so slot 1 holds the manager and
        /// slot 2 the single string argument. The instance is fetched before the try block, so only
        /// the argument conversion and the call itself fall under the handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj returns the C# object behind slot 1, and the cast assumes it is a
            // TimeLimitedGiftManager. Every method bridge in this class starts with this same pair
            // of lines.
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // lua_tostring reads slot 2. A Lua number there is turned into its string
                    // form. Nil or any other non-string value gives null, which is passed to
                    // Register as it is.
                    string _serverip = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( _serverip );
                    
                    
                    
                    // Register returns void, so the bridge tells Lua it pushed 0 results.
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                // Any exception from reading the argument or from Register itself becomes a Lua
                // error prefixed with "c# exception:".
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for the argument-free Obsolete method. Nothing past slot 1 is read, so extra Lua
        /// arguments are ignored, and 0 results are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.Obsolete(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for EventHandler, which takes two arguments after the instance: an event name
        /// from slot 2 and a Hashtable from slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The event name is read the same way as in Register: a number becomes its
                    // string form, and nil gives null.
                    string _evtName = LuaAPI.lua_tostring(L, 2);
                    // GetObject converts slot 3 toward System.Collections.Hashtable, and the cast
                    // then requires that exact type family. A result of some other type makes the
                    // cast throw, and the catch reports it as a Lua error.
                    System.Collections.Hashtable _content = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.EventHandler( _evtName, _content );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for InitNewHeroData. The three Init bridges, the six Reset bridges, Save and Load
        /// all have the same shape: only slot 1 is read, one void method is called, and 0 results
        /// are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for InitEventListener. It is separate from InitNewHeroData and InitLocalData, and
        /// this binding does not enforce any order among the three. Any order the manager needs
        /// must be kept by the Lua caller.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for InitLocalData. Takes no arguments after the instance and pushes nothing back
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetPrivilegeGift. The six Reset bridges differ only in which method they
        /// call on the instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetPrivilegeGift(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetPrivilegeGift(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetPvpAccount. Slot 1 is the instance, nothing else is read, and 0 results
        /// are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetPvpAccount(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetPvpAccount(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetLogin, identical in shape to the other Reset bridges.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetLogin(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetLogin(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetDiamondCost. An exception from the reset is reported to Lua through the
        /// shared "c# exception:" path.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetDiamondCost(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetDiamondCost(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetMoneyUse. Takes no arguments after the instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetMoneyUse(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetMoneyUse(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for ResetPowerRank, the last of the six argument-free Reset bridges.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetPowerRank(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.ResetPowerRank(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for SetLoginDaysValue, which takes one int. The value comes from slot 2 through
        /// xlua_tointeger. This code makes no type check first, so what reaches the method depends
        /// only on how that call converts the Lua value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLoginDaysValue(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The converted int is passed on without any range check in this bridge. A
                    // call such as manager:SetLoginDaysValue(7) hands 7 straight to the C# method.
                    int _value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetLoginDaysValue( _value );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for SetTotalMoneyValue, with the same shape as SetLoginDaysValue: slot 1 is the
        /// instance, slot 2 is read as an int, and 0 results are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTotalMoneyValue(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // Read with xlua_tointeger like the other two Set...Value bridges.
                    int _value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetTotalMoneyValue( _value );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for SetTotalCostValue. It takes an int from slot 2 and calls the method, a path
        /// separate from assigning the TotalCostDiamond property through its setter bridge below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTotalCostValue(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    int _value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetTotalCostValue( _value );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for Save. Save, Load and LoadFromServer are independent entries, and nothing here
        /// imposes an order on them.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Save(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.Save(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for Load. Like Save, it reads nothing past slot 1 and returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Load(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    
                    gen_to_be_invoked.Load(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Bridge for LoadFromServer, which takes one LitJson.JsonData argument from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadFromServer(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The translator converts slot 2, and the cast requires LitJson.JsonData. A
                    // value of another type makes the cast throw, and the catch turns that into a
                    // Lua error.
                    LitJson.JsonData _json_data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadFromServer( _json_data );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter bridge for IsInTotalPurchase. Getters fetch the instance inside the try block, so
        /// a failure while reading slot 1 is also reported to Lua as an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInTotalPurchase(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // Boolean properties go out through lua_pushboolean, so Lua receives a plain true
                // or false value.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInTotalPurchase);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value was pushed, so 1 is returned. On the error path, control leaves through
            // luaL_error inside the catch instead.
            return 1;
        }
        
        /// <summary>
        /// Getter for IsInTotalCost. It is read-only from Lua, since no setter entry was registered
        /// for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInTotalCost(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInTotalCost);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for IsInTotalLogin, pushed as a Lua boolean like the other IsIn... properties.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInTotalLogin(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInTotalLogin);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for IsInTotalPvpAccount, the last of the four IsIn... flags.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInTotalPvpAccount(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInTotalPvpAccount);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for HasNewTotalLogin. The three HasNew... flags follow the same boolean pattern
        /// and also have no setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalLogin(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalLogin);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for HasNewTotalPurchase. Returns one boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalPurchase(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalPurchase);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for HasNewTotalConsume, the last of the seven read-only boolean properties.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HasNewTotalConsume(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasNewTotalConsume);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for TotalLoginDays. This getter and the eleven after it serve the twelve
        /// properties whose setters take ObscuredInt: three totals and nine versions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalLoginDays(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // The value goes through translator.Push rather than a number-specific push call,
                // so the translator decides what form the value takes on the Lua side.
                translator.Push(L, gen_to_be_invoked.TotalLoginDays);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for TotalCostDiamond, pushed through the translator like TotalLoginDays.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalCostDiamond(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.TotalCostDiamond);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for TotalMoney, the third total property. Its setter bridge below takes an
        /// ObscuredInt.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalMoney(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.TotalMoney);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PvpAccountVersion, the first of nine version properties. All nine share this
        /// pattern and each has a matching setter below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpAccountVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PvpAccountVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for LoginVersion. It pushes one value and returns 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LoginVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.LoginVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for CostDiamondVersion, same pattern as the other version getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CostDiamondVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CostDiamondVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for MoneyVersion. It pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MoneyVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MoneyVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PowerRankVersion. It pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PowerRankVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PowerRankVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for SumupDiamondVersion. It pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SumupDiamondVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SumupDiamondVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for DiamondPlateVersion. It pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DiamondPlateVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.DiamondPlateVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for SevenDayLoginVersion. It pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SevenDayLoginVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SevenDayLoginVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PrivilegeGiftVersion, the last of the nine version getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrivilegeGiftVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PrivilegeGiftVersion);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for AllTimeLimitedGiftDic. Its setter shows the type is Dictionary&lt;int,
        /// TimeLimitedGift&gt;, keyed by int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllTimeLimitedGiftDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // The dictionary is pushed through the translator as a C# object, not as a Lua
                // table built from its entries.
                translator.Push(L, gen_to_be_invoked.AllTimeLimitedGiftDic);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for AllLoginInfo, a Dictionary&lt;int, TimeLimitedLoginInfo&gt; according to its
        /// setter. It is pushed as a C# object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllLoginInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllLoginInfo);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for AllConsumeInfo, a Dictionary&lt;int, TimeLimitedConsumeInfo&gt; according to
        /// its setter. It is pushed as a C# object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllConsumeInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllConsumeInfo);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for AllPurchaseInfo, the last getter. Its setter types it as Dictionary&lt;int,
        /// TimeLimitedPurchaseInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllPurchaseInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllPurchaseInfo);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter bridge for TotalLoginDays. Slot 1 holds the instance and slot 2 the new value.
        /// translator.Get converts the Lua value into an ObscuredInt before the property is
        /// assigned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalLoginDays(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // The declaration and the Get call share one line. The translator fills the out
                // parameter, and the assignment on the next line runs only if Get does not throw.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.TotalLoginDays = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter pushes nothing, so 0 is returned.
            return 0;
        }
        
        /// <summary>
        /// Setter for TotalCostDiamond. It converts slot 2 to ObscuredInt the same way as the
        /// TotalLoginDays setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalCostDiamond(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.TotalCostDiamond = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for TotalMoney, the last of the three total setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalMoney(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.TotalMoney = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for PvpAccountVersion. The nine version setters all convert slot 2 to ObscuredInt
        /// and assign it directly, with no comparison against the current value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PvpAccountVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PvpAccountVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for LoginVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_LoginVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.LoginVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for CostDiamondVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CostDiamondVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CostDiamondVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for MoneyVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MoneyVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.MoneyVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for PowerRankVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PowerRankVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PowerRankVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for SumupDiamondVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SumupDiamondVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SumupDiamondVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for DiamondPlateVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DiamondPlateVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.DiamondPlateVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for SevenDayLoginVersion. It assigns the converted slot 2 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SevenDayLoginVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SevenDayLoginVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for PrivilegeGiftVersion, the last of the nine version setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PrivilegeGiftVersion(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PrivilegeGiftVersion = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for AllTimeLimitedGiftDic. The whole dictionary is replaced by whatever slot 2
        /// converts to; entries are not merged. The cast requires Dictionary&lt;int,
        /// TimeLimitedGift&gt;, and a mismatched result throws and is reported to Lua as an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllTimeLimitedGiftDic(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // Conversion, cast and assignment happen in one statement, so the property keeps
                // its old value if GetObject or the cast throws.
                gen_to_be_invoked.AllTimeLimitedGiftDic = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedGift>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedGift>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for AllLoginInfo. It replaces the whole dictionary with slot 2 converted to
        /// Dictionary&lt;int, TimeLimitedLoginInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllLoginInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AllLoginInfo = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedLoginInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedLoginInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for AllConsumeInfo. It replaces the whole dictionary with slot 2 converted to
        /// Dictionary&lt;int, TimeLimitedConsumeInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllConsumeInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AllConsumeInfo = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedConsumeInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedConsumeInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for AllPurchaseInfo, the last setter. It replaces the dictionary with slot 2
        /// converted to Dictionary&lt;int, TimeLimitedPurchaseInfo&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllPurchaseInfo(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.TimeLimitedGiftManager gen_to_be_invoked = (IxdeZo.Data.TimeLimitedGiftManager)translator.FastGetCSObj(L, 1);
                // As with the other dictionary setters, a failed conversion leaves the current
                // dictionary in place and raises a Lua error instead.
                gen_to_be_invoked.AllPurchaseInfo = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedPurchaseInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.TimeLimitedPurchaseInfo>));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
