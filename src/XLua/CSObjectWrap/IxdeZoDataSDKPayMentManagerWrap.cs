/*
 * Binds IxdeZo.Data.SDKPayMentManager to a Lua state through xLua. __Register fills the instance
 * method, getter and setter tables and opens a class table whose constructor is __CreateInstance.
 * Every callback then looks up the ObjectTranslator for the calling state, takes the receiver from
 * stack slot 1 and reads any arguments from the slots after it. It forwards the call to the C#
 * member and returns how many values it left on the Lua stack. None of these entries can be
 * reached from a script until __Register has run for that state.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;
using System.Collections.Generic;

using LitJson;
using IxdeZo.Data;
using System.Collections;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes IxdeZo.Data.SDKPayMentManager to Lua. Each entry point reads its arguments by
    /// stack position, runs the C# member inside a try block, and turns any exception into a Lua
    /// error rather than letting it cross into native code.
    /// </summary>
    public class IxdeZoDataSDKPayMentManagerWrap
    {
        /// <summary>
        /// Builds the type's metadata for one Lua state. The translator found here is the same
        /// per-state object that the callbacks below look up again to convert values.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(IxdeZo.Data.SDKPayMentManager);
			// The 13, 4 and 2 match the method, getter and setter entries registered below, so
			// change them together whenever an entry is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 13, 4, 2, -1);
			
			// Slot -3 is the method table opened by BeginObjectRegister, so each name becomes
			// callable as obj:Name(...) from Lua, with obj arriving in stack slot 1.
			Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, -3, "Register", _m_Register);
			Utils.RegisterFunc(L, -3, "Obsolete", _m_Obsolete);
			Utils.RegisterFunc(L, -3, "EventHandler", _m_EventHandler);
			Utils.RegisterFunc(L, -3, "StartPurchase", _m_StartPurchase);
			Utils.RegisterFunc(L, -3, "SendMsgToSDK", _m_SendMsgToSDK);
			Utils.RegisterFunc(L, -3, "GetMsgFromSDK", _m_GetMsgFromSDK);
			Utils.RegisterFunc(L, -3, "GoPurchaseCallBack", _m_GoPurchaseCallBack);
			Utils.RegisterFunc(L, -3, "HandleCardPurchase", _m_HandleCardPurchase);
			Utils.RegisterFunc(L, -3, "SumUpData", _m_SumUpData);
			Utils.RegisterFunc(L, -3, "HandleMailDealMails", _m_HandleMailDealMails);
			Utils.RegisterFunc(L, -3, "SaveTempPurchaseData", _m_SaveTempPurchaseData);
			Utils.RegisterFunc(L, -3, "LoadTempPurchaseData", _m_LoadTempPurchaseData);
			
			// Slot -2 is the getter table: reading obj.HavePurchase in Lua runs the matching
			// _g_get_ callback. HavePurchase and AccountTotalMoney have no entry in the setter
			// table that follows.
			Utils.RegisterFunc(L, -2, "HavePurchase", _g_get_HavePurchase);
            Utils.RegisterFunc(L, -2, "AccountTotalMoney", _g_get_AccountTotalMoney);
            Utils.RegisterFunc(L, -2, "IsPurchaseOpen", _g_get_IsPurchaseOpen);
            Utils.RegisterFunc(L, -2, "AllPurchaseList", _g_get_AllPurchaseList);
            
			// Slot -1 is the setter table; an assignment such as obj.IsPurchaseOpen = v runs the
			// setter with obj in slot 1 and v in slot 2.
			Utils.RegisterFunc(L, -1, "IsPurchaseOpen", _s_set_IsPurchaseOpen);
            Utils.RegisterFunc(L, -1, "AllPurchaseList", _s_set_AllPurchaseList);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Opens the class table with __CreateInstance as its creator. The 1 leaves room for
		    // the single class field added below, and the zeros match the absence of static
		    // getters and setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
            // Stores the System.Type itself as a class field, so Lua can read UnderlyingSystemType
            // from the class table.
            Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", type);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// Runs when Lua calls the class table; the table itself arrives as the only argument,
		/// which is why the count checked below is 1 for a constructor with no parameters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int __CreateInstance(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				// Any other argument count skips this block and ends in the invalid-arguments
				// error. For example, a call passing one extra value gives a top of 2.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					IxdeZo.Data.SDKPayMentManager gen_ret = new IxdeZo.Data.SDKPayMentManager();
					// The new manager is pushed onto the stack, and returning 1 makes it the
					// single result of the Lua call.
					translator.Push(L, gen_ret);
					
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// The message is the prefix joined with the exception's ToString text, so the Lua
				// error carries the exception type, message and stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			// Reached only when the argument count did not match; the message names the class so
			// the failing Lua call can be found.
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.SDKPayMentManager constructor!");
            
        }
        
		
        /// <summary>
        /// Takes no arguments beyond the receiver in slot 1, which the colon call syntax supplies.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj maps the userdata in slot 1 back to its C# object, and the cast fixes
            // the receiver type for the call below.
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                gen_to_be_invoked.InitEventListener(  );
                
                
                
                // Returning 0 tells Lua the call pushed no results, so obj:InitEventListener()
                // yields nothing.
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The event key comes from slot 2. lua_tostring also accepts a Lua number and
                    // yields its text form, so obj:Register(10) passes "10".
                    string eventKey = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Register( eventKey );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Obsolete(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                gen_to_be_invoked.Obsolete(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the event key from slot 2 and a data value from slot 3; the slot order must match
        /// the C# parameter order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EventHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    string eventKey = LuaAPI.lua_tostring(L, 2);
                    // The translator converts slot 3 toward a Hashtable and the cast fixes the
                    // static type. A failure here is thrown inside the try, so it surfaces as a
                    // Lua error.
                    System.Collections.Hashtable data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.EventHandler( eventKey, data );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StartPurchase(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // Slot 2 is converted to PurchaseBaseInfo before StartPurchase runs, so a
                    // failed conversion and a failure inside the purchase call both reach the same
                    // catch.
                    IxdeZo.Data.PurchaseBaseInfo purchaseData = (IxdeZo.Data.PurchaseBaseInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.PurchaseBaseInfo));
                    
                    gen_to_be_invoked.StartPurchase( purchaseData );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendMsgToSDK(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // Same pattern as StartPurchase, with the payment description converted from
                    // slot 2 to SDKPaymentInfo.
                    IxdeZo.Data.SDKPaymentInfo payInfo = (IxdeZo.Data.SDKPaymentInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.SDKPaymentInfo));
                    
                    gen_to_be_invoked.SendMsgToSDK( payInfo );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMsgFromSDK(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The JSON arrives as a plain string from slot 2 and is passed on without any
                    // parsing in this callback.
                    string json = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.GetMsgFromSDK( json );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GoPurchaseCallBack(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // Like GetMsgFromSDK, the callback text in slot 2 is forwarded unchanged as a
                    // string.
                    string json = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.GoPurchaseCallBack( json );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HandleCardPurchase(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // Unlike the two string-based callbacks above, this parameter is typed as
                    // LitJson JsonData, so slot 2 goes through the translator's object conversion
                    // rather than lua_tostring.
                    LitJson.JsonData jsonData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.HandleCardPurchase( jsonData );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SumUpData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                // Takes no arguments beyond the receiver and returns nothing to Lua.
                gen_to_be_invoked.SumUpData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HandleMailDealMails(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                // Another call with no arguments; the 0 returned below means Lua receives no
                // values.
                gen_to_be_invoked.HandleMailDealMails(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveTempPurchaseData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                {
                    // The product id is read from slot 2 and the receipt from slot 3. Both are
                    // strings, so a Lua call that swaps them is not caught by any check here.
                    string productId = LuaAPI.lua_tostring(L, 2);
                    string receipt = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SaveTempPurchaseData( productId, receipt );
                    
                    
                    
                    return 0;
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadTempPurchaseData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
            
            
            
            try {
                
                // Takes no arguments; whatever it loads stays on the C# side, because nothing is
                // pushed back to Lua.
                gen_to_be_invoked.LoadTempPurchaseData(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HavePurchase(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Here the receiver lookup sits inside the try, so a failure resolving slot 1 is
                // also reported as a Lua error.
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                // Pushes the property as a Lua boolean; the 1 returned after the try tells Lua one
                // value is on the stack.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HavePurchase);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AccountTotalMoney(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger places the value on the stack as a Lua integer, not a float.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AccountTotalMoney);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsPurchaseOpen(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsPurchaseOpen);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AllPurchaseList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                // The dictionary has no direct Lua equivalent, so it is pushed through the
                // translator as a C# object.
                translator.Push(L, gen_to_be_invoked.AllPurchaseList);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The new value is in slot 2. Returning 0 reflects that an assignment produces no Lua
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsPurchaseOpen(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: nil and false give false, and any other
                // value, including the number 0, gives true.
                gen_to_be_invoked.IsPurchaseOpen = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AllPurchaseList(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.SDKPayMentManager gen_to_be_invoked = (IxdeZo.Data.SDKPayMentManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to a Dictionary with string keys and PurchaseBaseInfo
                // values, and the whole property is replaced by the result.
                gen_to_be_invoked.AllPurchaseList = (System.Collections.Generic.Dictionary<string, IxdeZo.Data.PurchaseBaseInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, IxdeZo.Data.PurchaseBaseInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
