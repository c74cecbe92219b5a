/*
 * Forwards gameplay and payment events to the TalkingDataGA analytics SDK, and sends several of
 * them to the IxviVexBrige, LinYouSDKBrige and QuickSDK bridges as well. Almost every
 * TalkingDataGA call runs only on Android, so on other platforms most methods do nothing beyond
 * the bridge calls made outside that check. Start opens the session, quit or pause closes it and
 * resume reopens it. SetAccount stores the shared TDGAAccount that SetLevel later updates. Mission
 * events come as begin, completed and failed calls whose name is built from a fixed prefix plus an
 * id, so all three calls for one run must produce the same name.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataAnalysisManager : MonoBehaviour
{

    /// <summary>
    /// Cached component, filled on the first read of SharedInstance.
    /// </summary>
    private static DataAnalysisManager instance;
    public static DataAnalysisManager SharedInstance
    {
        get
        {
            // The lookup is by GameObject name, so the scene must contain an object named exactly
            // "DataAnalysisManager" that carries this component; otherwise Find yields null and
            // GetComponent throws. The search repeats only while the cached reference compares
            // equal to null, which in Unity includes a destroyed component.
            if (instance == null)
                instance = GameObject.Find("DataAnalysisManager").GetComponent<DataAnalysisManager>();
            return instance;
        }
    }

    /// <summary>
    /// App key passed to every TalkingDataGA.OnStart call in this class.
    /// </summary>
    private string APP_ID = "YOUR_TALKINGDATA_APP_ID";
    /// <summary>
    /// Static account handle set by SetAccount on Android only; it stays null until then, which is
    /// why SetLevel checks it.
    /// </summary>
    public static TDGAAccount _Account;
    // Use this for initialization
    void Start()
    {
        // Keeps this object across scene loads, so the lifecycle callbacks below and the cached
        // SharedInstance reference stay valid.
        DontDestroyOnLoad(gameObject);
		if(Application.platform == RuntimePlatform.Android)
        {
		   // The channel name comes from QuickSDK when that is the configured Android SDK type;
		   // every other type gets a fixed channel string.
		   if(MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.QuickSDK)
		   {
               TalkingDataGA.OnStart(APP_ID, quicksdk.QuickSDK.getInstance().channelName());
		   }
		   else
		   {
               TalkingDataGA.OnStart(APP_ID, "xiaomi");
		   }
       }
    }

    void OnApplicationQuit()
    {
        if (Application.platform == RuntimePlatform.Android)
            TalkingDataGA.OnEnd();
    }

    /// <summary>
    /// pauseStatus is true when the app goes to the background, and the session is ended then. It
    /// is restarted on return, using the fixed channel string.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                TalkingDataGA.OnEnd();
                // Only the IxviVex SDK type is told about going to the background.
                if (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.IxviVex)
                {
                    IxviVexBrige.OnEnterBackground();
                }
            }
        }
        else
        {
            if (Application.platform == RuntimePlatform.Android)
                TalkingDataGA.OnStart(APP_ID, "xiaomi");
        }
    }

    /// <summary>
    /// On Android this creates the account through TDGAAccount.SetAccount and fills in name, level
    /// and server. IxviVexBrige.OnSaved runs on every platform. Call this before SetLevel so that
    /// _Account is non-null.
    /// </summary>
    public void SetAccount(string accountId, string accountName, int level, string serverName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            _Account = TDGAAccount.SetAccount(accountId);
            _Account.SetAccountName(accountName);
            _Account.SetLevel(level);
            _Account.SetGameServer(serverName);
        }

        IxviVexBrige.OnSaved(accountName, level, serverName);

    }

    /// <summary>
    /// Updates the level in up to four places: the stored TDGAAccount (if SetAccount has run),
    /// QuickSDK's role info (QuickSDK type only), IxviVexBrige and LinYouSDKBrige. QuickSDK
    /// receives MMSDKBrige.GameRoleInfo rather than the level argument, so the level reaches it
    /// only through that object.
    /// </summary>
    public void SetLevel(int level)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (_Account != null)
                _Account.SetLevel(level);

            if (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType == MMSDKBrige.AndroidSDKType.QuickSDK)
            {
                quicksdk.QuickSDK.getInstance().updateRole(MonoSingleton<MMSDKBrige>.Instance.GameRoleInfo);
            }
        }

        IxviVexBrige.SetLevel(level);
        // Needs User.Me.CurHero to be set. The level is passed as a string, so 15 becomes "15".
        LinYouSDKBrige.UpgradeRole(IxdeZo.User.Me.CurHero.RoleName, level.ToString());
    }

    /// <summary>
    /// Records a charge request under orderId; OnChargeSuccess with the same orderId completes it.
    /// </summary>
    public void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAVirtualCurrency.OnChargeRequest(orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
    }

    public void OnChargeSuccess(string orderId)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAVirtualCurrency.OnChargeSuccess(orderId);
    }

    public void OnReward(double virtualCurrencyAmount, string reason)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAVirtualCurrency.OnReward(virtualCurrencyAmount, reason);

        // The bridge takes an int, so the amount is truncated toward zero: 2.9 becomes 2 and -1.5
        // becomes -1.
        IxviVexBrige.OnReward((int)virtualCurrencyAmount, reason);
    }

    /// <summary>
    /// The quantity is fixed at 1 for both the analytics SDK and the bridge, so
    /// priceInVirutalCurrency is the price of that single item.
    /// </summary>
    public void OnPurchase(string itemName, int priceInVirutalCurrency)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAItem.OnPurchase(itemName, 1, priceInVirutalCurrency);

        IxviVexBrige.OnPurchase(itemName, 1, priceInVirutalCurrency);
    }

    public void OnUse(string itemName, int itemNum)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAItem.OnUse(itemName, itemNum);
    }

    public void OnMissionBegin(string missionName)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAMission.OnBegin(missionName);
    }

    /// <summary>
    /// The mission name is the prefix plus the id padded to four digits: 7 gives "0007", 123 gives
    /// "0123" and 12345 stays "12345". OnLevelCompleted and OnLevelFailed build the same name, so
    /// the three calls match.
    /// </summary>
    public void OnLevelBegin(int levelID)
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnBegin("关卡" + levelID.ToString("0000"));
        }
    }

     public void OnLevelCompleted(int levelID)
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnCompleted("关卡" + levelID.ToString("0000"));
        }
    }

    public void OnLevelFailed(int levelID)
    {
        if (Application.platform == RuntimePlatform.Android){
            // The failure reason is always the same fixed text, whatever the level.
            TDGAMission.OnFailed("关卡" + levelID.ToString("0000"), "死亡");
        }
    }

    /// <summary>
    /// Unlike the other methods, this sends on every platform. The event name and its single
    /// dictionary key are the same string, with the level id as the value.
    /// </summary>
    public void SetCurrentMaxLevel(int levelID)
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("最远关卡", levelID);
        TalkingDataGA.OnEvent("最远关卡", data);
    }

    public void OnPVPBegin()
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnBegin("竞技场挑战");
        }
    }

    public void OnPVPFailed()
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnFailed("竞技场挑战","失败");
        }
    }

    public void OnPVPCompleted()
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnCompleted("竞技场挑战");
        }
    }

    /// <summary>
    /// Dungeon ids are appended as given with no padding, so "3" and "03" produce different mission
    /// names.
    /// </summary>
    public void OnDungeonBegin(string levelID)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAMission.OnBegin("地牢" + levelID);
    }

    public void OnDungeonCompleted(string levelID)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAMission.OnCompleted("地牢" + levelID);
    }

    public void OnDungeonFailed(string levelID)
    {
        if (Application.platform == RuntimePlatform.Android)
            TDGAMission.OnFailed("地牢" + levelID,"死亡");
    }

    public void OnTutorialBegin(string tutorialTag)
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnBegin("教程" + tutorialTag);
        }
    }

    public void OnTutorialCompleted(string tutorialTag)
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnCompleted("教程" + tutorialTag);
        }
    }

    /// <summary>
    /// Unlike the level and dungeon failures, the reason here comes from the caller.
    /// </summary>
    public void OnTutorialFailed(string tutorialTag, string reason)
    {
        if (Application.platform == RuntimePlatform.Android){
            TDGAMission.OnFailed("教程" + tutorialTag, reason);
        }
    }

	/// <summary>
	/// Sends a custom event whose only parameter is the event name itself mapped to 1; for example,
	/// "open_shop" becomes {"open_shop": 1}.
	/// </summary>
	public void OnEvent(string eventName)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add(eventName, 1);
			TalkingDataGA.OnEvent(eventName,data);
		}
	}
}
