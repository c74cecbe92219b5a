// Stand-in for the TalkingData game analytics SDK: every call is recorded in memory (and logged) instead of being sent.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class TalkingDataGA
{
    static readonly List<string> recorded = new List<string>();

    /// <summary>What the game reported, oldest first, one line a call.</summary>
    public static IList<string> Recorded
    {
        // AsReadOnly wraps the list rather than copying it, so a view taken earlier still shows
        // later calls. The TalkingData SDK has no such member and keeps no readable record of what
        // it sent.
        get { return recorded.AsReadOnly(); }
    }

    internal static void Record(string call, params object[] args)
    {
        StringBuilder line = new StringBuilder(call);
        foreach (object arg in args)
            line.Append(' ').Append(Text(arg));
        recorded.Add(line.ToString());
        Debug.Log("TalkingData: " + line);
    }

    static string Text(object arg)
    {
        IDictionary<string, object> dict = arg as IDictionary<string, object>;
        if (dict == null)
            return System.Convert.ToString(arg, CultureInfo.InvariantCulture);
        StringBuilder text = new StringBuilder("{");
        foreach (KeyValuePair<string, object> pair in dict)
            text.Append(text.Length > 1 ? ", " : "").Append(pair.Key).Append('=').Append(Text(pair.Value));
        return text.Append('}').ToString();
    }

    public static void OnStart(string appID, string channelId)
    {
        Record("OnStart", appID, channelId);
    }

    public static void OnEnd()
    {
        Record("OnEnd");
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
        Record("OnEvent", actionId, parameters);
    }
}

public class TDGAAccount
{
    readonly string accountId;

    TDGAAccount(string accountId)
    {
        this.accountId = accountId;
    }

    public static TDGAAccount SetAccount(string accountId)
    {
        TalkingDataGA.Record("TDGAAccount.SetAccount", accountId);
        return new TDGAAccount(accountId);
    }

    public void SetAccountName(string accountName)
    {
        TalkingDataGA.Record("TDGAAccount.SetAccountName", accountId, accountName);
    }

    public void SetLevel(int level)
    {
        TalkingDataGA.Record("TDGAAccount.SetLevel", accountId, level);
    }

    public void SetGameServer(string gameServer)
    {
        TalkingDataGA.Record("TDGAAccount.SetGameServer", accountId, gameServer);
    }
}

public static class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        TalkingDataGA.Record("TDGAItem.OnPurchase", item, itemNumber, priceInVirtualCurrency);
    }

    public static void OnUse(string item, int itemNumber)
    {
        TalkingDataGA.Record("TDGAItem.OnUse", item, itemNumber);
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId)
    {
        TalkingDataGA.Record("TDGAMission.OnBegin", missionId);
    }

    public static void OnCompleted(string missionId)
    {
        TalkingDataGA.Record("TDGAMission.OnCompleted", missionId);
    }

    public static void OnFailed(string missionId, string cause)
    {
        TalkingDataGA.Record("TDGAMission.OnFailed", missionId, cause);
    }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        TalkingDataGA.Record("TDGAVirtualCurrency.OnChargeRequest", orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
    }

    public static void OnChargeSuccess(string orderId)
    {
        TalkingDataGA.Record("TDGAVirtualCurrency.OnChargeSuccess", orderId);
    }

    public static void OnReward(double virtualCurrencyAmount, string reason)
    {
        TalkingDataGA.Record("TDGAVirtualCurrency.OnReward", virtualCurrencyAmount, reason);
    }
}
