/*
 * Holds the VIP privilege configuration rows and the manager that turns them into lookups, plus
 * the gift task and purchase activity classes that build on them. InitLocalData fills three
 * dictionaries from LocalData: tier settings keyed by ID, description lines for tiers 0 to 15, and
 * one gift task per VIPID that groups all of that tier's reward rows. The current tier and money
 * are read from the privilegeInfo block of server "buy" messages and of login or refresh data.
 * Purchase-related events refresh every gift task against that tier. Received flags travel through
 * PrivilegeRewardSaveData: Save writes them locally and to the server, and Load and LoadFromServer
 * copy them back by VIPID, so the reward dictionary must be built before either load runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using IxdeZo.UI.Utility;
using FensaVel;
using FensaVel.UI;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.ChargeSDK;
using XLua;

namespace IxdeZo.Data
{

#region PrivilegeData
/// <summary>
/// One configuration row of per-tier settings; InitLocalData keys it by ID in PrivilegeDic, so IDs
/// must be unique or Dictionary.Add throws.
/// </summary>
[Serializable]
    public class PrivilegeData
    {
        public int ID;

        public int TargetDiamond;

        public float OffLineProfit;

        public int FastFightTime;

        public int PurchaseGoldTime;
        public int StageRushBuyTime;

        public int DungeonStageRushBuyTime;

        public int PvpBuyTime;
        public int BlackStoreRefreshTime;

        public int BuildTime;

        public float PurchaseGoldProfit;

        public int GuildStoreRefreshTime;

        public int DiamondPlateTime;

        public int ThrowTimes;
    }
#endregion

#region VIPDescribeLabel
/// <summary>
/// One configuration row with a text column for each tier from 0 to 15; InitLocalData reads every
/// row column by column, so each column gathers one tier's description lines in row order.
/// </summary>
[Serializable]
    public class VIPDescribeLabel {
        public string VIP0Label;
        public string VIP1Label;

        public string VIP2Label;

        public string VIP3Label;

        public string VIP4Label;

        public string VIP5Label;

        public string VIP6Label;

        public string VIP7Label;

        public string VIP8Label;

        public string VIP9Label;

        public string VIP10Label;

        public string VIP11Label;

        public string VIP12Label;

        public string VIP13Label;

        public string VIP14Label;

        public string VIP15Label;
    }
#endregion

#region VIPRewardData
/// <summary>
/// One reward line of a tier gift; several rows may share a VIPID and are merged into one
/// PrivilegeRewardInfo, and RewardType must be the exact name of a CommonRewardType member for
/// Enum.Parse to succeed.
/// </summary>
[Serializable]
    public class VIPRewardData
    {
        public int VIPID;
        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }
#endregion

#region PrivilegeManager
[Hotfix(HotfixFlag.Stateless)]
	    [LuaCallCSharp(GenFlag.No)]
    public class PrivilegeManager : Singleton<PrivilegeManager>
    {
        /// <summary>
        /// Tier settings keyed by PrivilegeData.ID, rebuilt from scratch by InitLocalData.
        /// </summary>
        public Dictionary<int, PrivilegeDataInfo> PrivilegeDic = new Dictionary<int, PrivilegeDataInfo>();

        /// <summary>
        /// Description lines keyed by tier 0 to 15; all sixteen keys are present after
        /// InitLocalData, even when a tier has no lines.
        /// </summary>
        public Dictionary<int, List<string>> PrivilegeDescribeDic = new Dictionary<int, List<string>>();

        /// <summary>
        /// One gift task per VIPID; Save, Load, LoadFromServer and ReceiveReward all index this
        /// dictionary by VIPID.
        /// </summary>
        public Dictionary<int, PrivilegeRewardInfo> PrivilegeRewardDic = new Dictionary<int, PrivilegeRewardInfo>();

        public ObscuredInt CurrentVipValue { get; private set; }

        public ObscuredInt CurrentMoney
        {
            get { return currentMoney; }
        }


        /// <summary>
        /// Looks up the settings row whose ID equals the current tier; the indexer throws
        /// KeyNotFoundException if no row has that ID, for example before InitLocalData runs.
        /// </summary>
        public PrivilegeDataInfo Privilege
        {
            get
            {
                return PrivilegeDic[UserPrivilege];
            }
        }

        /// <summary>
        /// Current tier, written by HandlerVipData and HandleLoginOrRefresh from the parsed
        /// privilegeInfo value and set to 0 when the month card is not open.
        /// </summary>
        public ObscuredInt UserPrivilege;

        public ObscuredInt currentMoney;

        /// <summary>
        /// Subscribes EventHandler to MessageManager for one event type; InitEventListener uses it
        /// for "Data".
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, type);
        }

        /// <summary>
        /// Only the four purchase keys refresh the gift tasks; other "Data" keys, including the
        /// "ReceiveVIP" that FinishTask casts, are ignored.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "PurchaseSuccesss" || key == "purchaseDiamond" || key == "purchaseMonthCard" || key=="purchaseUltraCard")
            {
                foreach (KeyValuePair<int, PrivilegeRewardInfo> pair in this.PrivilegeRewardDic)
                {
                    pair.Value.RefreshData(UserPrivilege);
                }
            }
        }

        [SingletonData("Init", new string[]
        {

            "IxdeZo.Data.ItemManager.InitLocalData",
            "IxdeZo.Data.EquipManager.InitLocalData",
            "IxdeZo.Data.GeniusManager.InitLocalData",
            "IxdeZo.Data.JewelManager.InitLocalData",
            "IxdeZo.Data.PetManager.InitLocalData",
            "IxdeZo.Data.FashionManager.InitLocalData"
        })]
        public override void InitLocalData()
        {
            // Clearing first lets InitLocalData run again without Add throwing on keys that
            // already exist.
            this.PrivilegeDic.Clear();
            foreach (PrivilegeData privilegeData in MonoSingleton<LocalData>.Instance.PrivilegeDataList)
            {
                this.PrivilegeDic.Add(privilegeData.ID, new PrivilegeDataInfo(privilegeData));
            }
            this.PrivilegeDescribeDic.Clear();
            List<string> vip0Labels = new List<string>();
            List<string> vip1Labels = new List<string>();
            List<string> vip2Labels = new List<string>();
            List<string> vip3Labels = new List<string>();
            List<string> vip4Labels = new List<string>();
            List<string> vip5Labels = new List<string>();
            List<string> vip6Labels = new List<string>();
            List<string> vip7Labels = new List<string>();
            List<string> vip8Labels = new List<string>();
            List<string> vip9Labels = new List<string>();
            List<string> vip10Labels = new List<string>();
            List<string> vip11Labels = new List<string>();
            List<string> vip12Labels = new List<string>();
            List<string> vip13Labels = new List<string>();
            List<string> vip14Labels = new List<string>();
            List<string> vip15Labels = new List<string>();
            // Each row adds at most one line per tier, and null or empty cells are skipped; e.g.
            // rows ("a","") and ("b","c") give tier 0 the lines a and b and tier 1 only c.
            foreach (VIPDescribeLabel label in MonoSingleton<LocalData>.Instance.VIPLabels)
            {
                if (!string.IsNullOrEmpty(label.VIP0Label))
                {
                    vip0Labels.Add(label.VIP0Label);
                }
                if (!string.IsNullOrEmpty(label.VIP1Label))
                {
                    vip1Labels.Add(label.VIP1Label);
                }
                if (!string.IsNullOrEmpty(label.VIP2Label))
                {
                    vip2Labels.Add(label.VIP2Label);
                }
                if (!string.IsNullOrEmpty(label.VIP3Label))
                {
                    vip3Labels.Add(label.VIP3Label);
                }
                if (!string.IsNullOrEmpty(label.VIP4Label))
                {
                    vip4Labels.Add(label.VIP4Label);
                }
                if (!string.IsNullOrEmpty(label.VIP5Label))
                {
                    vip5Labels.Add(label.VIP5Label);
                }
                if (!string.IsNullOrEmpty(label.VIP6Label))
                {
                    vip6Labels.Add(label.VIP6Label);
                }
                if (!string.IsNullOrEmpty(label.VIP7Label))
                {
                    vip7Labels.Add(label.VIP7Label);
                }
                if (!string.IsNullOrEmpty(label.VIP8Label))
                {
                    vip8Labels.Add(label.VIP8Label);
                }
                if (!string.IsNullOrEmpty(label.VIP9Label))
                {
                    vip9Labels.Add(label.VIP9Label);
                }
                if (!string.IsNullOrEmpty(label.VIP10Label))
                {
                    vip10Labels.Add(label.VIP10Label);
                }
                if (!string.IsNullOrEmpty(label.VIP11Label))
                {
                    vip11Labels.Add(label.VIP11Label);
                }
                if (!string.IsNullOrEmpty(label.VIP12Label))
                {
                    vip12Labels.Add(label.VIP12Label);
                }
                if (!string.IsNullOrEmpty(label.VIP13Label))
                {
                    vip13Labels.Add(label.VIP13Label);
                }
                if (!string.IsNullOrEmpty(label.VIP14Label))
                {
                    vip14Labels.Add(label.VIP14Label);
                }
                if (!string.IsNullOrEmpty(label.VIP15Label))
                {
                    vip15Labels.Add(label.VIP15Label);
                }
            }
            this.PrivilegeDescribeDic.Add(0, vip0Labels);
            this.PrivilegeDescribeDic.Add(1, vip1Labels);
            this.PrivilegeDescribeDic.Add(2, vip2Labels);
            this.PrivilegeDescribeDic.Add(3, vip3Labels);
            this.PrivilegeDescribeDic.Add(4, vip4Labels);
            this.PrivilegeDescribeDic.Add(5, vip5Labels);
            this.PrivilegeDescribeDic.Add(6, vip6Labels);
            this.PrivilegeDescribeDic.Add(7, vip7Labels);
            this.PrivilegeDescribeDic.Add(8, vip8Labels);
            this.PrivilegeDescribeDic.Add(9, vip9Labels);
            this.PrivilegeDescribeDic.Add(10, vip10Labels);
            this.PrivilegeDescribeDic.Add(11, vip11Labels);
            this.PrivilegeDescribeDic.Add(12, vip12Labels);
            this.PrivilegeDescribeDic.Add(13, vip13Labels);
            this.PrivilegeDescribeDic.Add(14, vip14Labels);
            this.PrivilegeDescribeDic.Add(15, vip15Labels);
            // Rows are grouped by VIPID in the order read: the first row for a tier creates its
            // task, and later rows append to that task's RewardList, so two rows with VIPID 2
            // yield one task with two rewards.
            this.PrivilegeRewardDic.Clear();
            foreach (VIPRewardData rewardData in MonoSingleton<LocalData>.Instance.VIPRewardList)
            {
                if (this.PrivilegeRewardDic.ContainsKey(rewardData.VIPID))
                {
                    // Enum.Parse is case-sensitive and throws ArgumentException for a name outside
                    // CommonRewardType, which aborts the rest of the loop.
                    CommonRewardType rewardType = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), rewardData.RewardType);
                    this.PrivilegeRewardDic[rewardData.VIPID].RewardList.Add(RewardHelper.GetCommonReward(rewardType, rewardData.RewardID, rewardData.RewardNum));
                }
                else
                {
                    CommonRewardType newRewardType = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), rewardData.RewardType);
                    // The VIPID is passed as both the id and the target value, so a task's ID
                    // always equals its dictionary key.
                    PrivilegeRewardInfo value = new PrivilegeRewardInfo(new List<CommonRewardData>
					{
						RewardHelper.GetCommonReward(newRewardType, rewardData.RewardID, rewardData.RewardNum)
					}, rewardData.VIPID, rewardData.VIPID);
                    this.PrivilegeRewardDic.Add(rewardData.VIPID, value);
                }
            }
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            // Server "buy" messages reach HandlerVipData through OnServerMessage, and login or
            // refresh data reaches HandleLoginOrRefresh.
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnServerMessage;
            Singleton<AccountManager>.Instance.ServerDataEvent += new AccountManager.ServerDataEventHandler(this.HandleLoginOrRefresh);
            this.Register("Data");
        }

        [SingletonData("NewHeroData", new string[0])]
        public override void InitNewHeroData()
        {
            this.PrivilegeRewardDic.Clear();
            foreach (VIPRewardData rewardData in MonoSingleton<LocalData>.Instance.VIPRewardList)
            {
                if (this.PrivilegeRewardDic.ContainsKey(rewardData.VIPID))
                {
                    CommonRewardType rewardType = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), rewardData.RewardType);
                    this.PrivilegeRewardDic[rewardData.VIPID].RewardList.Add(RewardHelper.GetCommonReward(rewardType, rewardData.RewardID, rewardData.RewardNum));
                }
                else
                {
                    CommonRewardType newRewardType = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), rewardData.RewardType);
                    PrivilegeRewardInfo value = new PrivilegeRewardInfo(new List<CommonRewardData>
					{
						RewardHelper.GetCommonReward(newRewardType, rewardData.RewardID, rewardData.RewardNum)
					}, rewardData.VIPID, rewardData.VIPID);
                    this.PrivilegeRewardDic.Add(rewardData.VIPID, value);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException if no task exists for vip; Save runs even when FinishTask
        /// changed nothing.
        /// </summary>
        public void ReceiveReward(int vip)
        {
            this.PrivilegeRewardDic[vip].FinishTask();
            this.Save();
        }

        public void OnServerMessage(string eName, JsonData data)
        {
            // Other server event names are ignored here.
            if (eName == "buy")
            {
                HandlerVipData(data);
            }
        }

        /// <summary>
        /// Updates tier and money but does not refresh the gift tasks; a message without
        /// privilegeInfo changes nothing, and int.Parse throws FormatException if either value is
        /// not a plain integer.
        /// </summary>
        public void HandlerVipData(JsonData data)
        {
            if (((IDictionary)data).Contains("privilegeInfo"))
            {
                JsonData jsonData = data["privilegeInfo"];

                this.UserPrivilege = int.Parse(jsonData["UserPrivilege"].ToString());
                this.currentMoney = int.Parse(jsonData["UserMoney"].ToString());
            }
        }

        /// <summary>
        /// Tasks are refreshed first with the tier already held, then again with the parsed tier;
        /// the month-card check comes last and is not followed by another refresh.
        /// </summary>
        public void HandleLoginOrRefresh(JsonData data)
        {
            foreach (KeyValuePair<int, PrivilegeRewardInfo> pair2 in this.PrivilegeRewardDic)
            {
                pair2.Value.RefreshData(UserPrivilege);
            }
            if (((IDictionary)data).Contains("privilegeInfo"))
            {
                JsonData jsonData = data["privilegeInfo"];

                this.UserPrivilege = int.Parse(jsonData["UserPrivilege"].ToString());
                this.currentMoney = int.Parse(jsonData["UserMoney"].ToString());
                foreach (KeyValuePair<int, PrivilegeRewardInfo> pair in this.PrivilegeRewardDic)
                {
                    pair.Value.RefreshData(UserPrivilege);
                }
            }
            // When the card is not open the tier drops to 0 even if the server sent a higher one,
            // so with a server value of 5 the tasks were last refreshed with 5 while
            // UserPrivilege, and therefore Privilege, reads tier 0.
            if (!Singleton<MonthCardManager>.Instance.IsCardOpen)
            {
                UserPrivilege = 0;
            }
        }

        /// <summary>
        /// One save entry per gift task holding its VIPID and received flag, written to the hero
        /// data under "_PrivilegeData" and also handed to ServerDataManager.
        /// </summary>
        public void Save()
        {

            List<PrivilegeRewardSaveData> list = new List<PrivilegeRewardSaveData>();
            foreach (KeyValuePair<int, PrivilegeRewardInfo> pair in this.PrivilegeRewardDic)
            {
                list.Add(pair.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("_PrivilegeData", list);
            Singleton<ServerDataManager>.Instance.SavePrivilegeData(list);
        }

        [SingletonData("LoadData", new string[0])]
        public void Load()
        {
            // Reads the same "_PrivilegeData" key that Save writes; a null result means nothing
            // was saved and every task keeps its current flags.
            List<PrivilegeRewardSaveData> list = LocalSaveDataManager.Instance.LoadHeroDataList<PrivilegeRewardSaveData>("_PrivilegeData");
            if (list != null)
            {
                using (List<PrivilegeRewardSaveData>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        PrivilegeRewardSaveData saveData = enumerator.Current;
                        // Only the received flag is copied; a saved VIPID that is not in
                        // PrivilegeRewardDic makes the indexer throw KeyNotFoundException.
                        this.PrivilegeRewardDic[saveData.VIPID].RefreshRewardData(saveData);
                    }
                }
            }
        }
        /// <summary>
        /// Expects data["privilegeRewardData"]["PrivilegeRewardData"] to hold a JSON string of the
        /// same entries Save produces, and restores them exactly as Load does.
        /// </summary>
        public void LoadFromServer(JsonData data)
        {
            JsonData jsonData = data["privilegeRewardData"];
            List<PrivilegeRewardSaveData> list = JsonHelper.JsonToClasses<PrivilegeRewardSaveData>(jsonData["PrivilegeRewardData"].ToString());
            using (List<PrivilegeRewardSaveData>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PrivilegeRewardSaveData saveData = enumerator.Current;
                    this.PrivilegeRewardDic[saveData.VIPID].RefreshRewardData(saveData);
                }
            }
        }
    }
#endregion

#region PrivilegeRewardInfo
/// <summary>
/// Gift task for one VIP tier; ID is the VIPID, and completion and received state come from
/// BaseTaskInfo and from RefreshData calls made with the current tier.
/// </summary>
public class PrivilegeRewardInfo : BaseTaskInfo
    {
        public override string TaskSource
        {
            get
            {
                return "特权礼包";
            }
        }

        /// <summary>
        /// TargetValue is set from id, so the targetValue argument has no effect on the object.
        /// </summary>
        public PrivilegeRewardInfo(List<CommonRewardData> theList, int id, int targetValue)
        {
            this.ID = id;
            this.RewardList = theList;
            this.TargetValue = id;
        }
        public override void FinishTask()
        {
            // Below the tier it shows a message, and a gift already received gives nothing; then
            // nothing changes. ReceiveReward still saves the unchanged state afterwards.
            if (!this.IsCompleted)
            {
                MessageHelper.ShowShortMessage(new string[]
				{
					"尚未达到vip等级！"
				});
            }
            else if (!this.IsReceived)
            {
                // Rewards are granted and logged before the flag is set, and the flag is set
                // before the popup and the "ReceiveVIP" event, so any handler for that event
                // already sees the gift as received.
                RewardHelper.GetReward(this.RewardList, RewardSourceType.Privilege);
                RewardHelper.RewardFigureOut("特权礼包", this.RewardList, IxviVexDataLog.ChangeType.PrivilegeGift);
                this.isReceived = true;
                RewardHelper.ShowCommonRewardPopup(this.RewardList, 0f, 0f);
                Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveVIP");

            }
        }
        /// <summary>
        /// VIPID is taken from ID, which matches the dictionary key, so Load and LoadFromServer can
        /// find the task again.
        /// </summary>
        public PrivilegeRewardSaveData GetSaveData()
        {
            return new PrivilegeRewardSaveData
            {
                VIPID = this.ID,
                IsReceived = this.IsReceived
            };
        }
        /// <summary>
        /// Restores only the received flag; the reward list and completion come from configuration
        /// and the current tier.
        /// </summary>
        public void RefreshRewardData(PrivilegeRewardSaveData data)
        {
            this.isReceived = data.IsReceived;
        }
    }
#endregion

#region PrivilegeRewardSaveData
    /// <summary>
    /// Saved form of one gift task, written by Save and read back by Load and LoadFromServer.
    /// </summary>
    public class PrivilegeRewardSaveData
    {
        public int VIPID;

        public bool IsReceived;
    }
#endregion

#region PurchaseActivityInfo
    [LuaCallCSharp(GenFlag.No)]
    public class PurchaseActivityInfo : BaseActivityInfo
    {
        public PurchaseActivityInfo(EDActivityData data)
            : base(data)
        {

        }
    }
#endregion

#region FirstBuyActivityInfo
/// <summary>
/// First-purchase activity whose reward list, completion and received state are all read live from
/// EDActivityManager and SDKPayMentManager rather than stored in this object.
/// </summary>
public class FirstBuyActivityInfo : BaseActivityInfo
    {
        public FirstBuyActivityInfo(EDActivityData data)
            : base(data)
        {
            this.ID = data.ID;
            this.ActivityName = data.ActivityName;
            this.TargetValue = data.TargetValue;
        }
        public override List<CommonRewardData> RewardList
        {
            get
            {
                return Singleton<EDActivityManager>.Instance.FirstBuyRewardList;
            }
        }

        public override ObscuredBool IsCompleted
        {
            get
            {
                return Singleton<SDKPayMentManager>.Instance.HavePurchase;
            }
        }

        public override ObscuredBool IsReceived
        {
            get
            {
                return Singleton<EDActivityManager>.Instance.IsFirstBuyGet;
            }
        }
        /// <summary>
        /// Claiming is delegated to EDActivityManager, which owns the received state that
        /// IsReceived reads.
        /// </summary>
        public override void GetReward()
        {
            Singleton<EDActivityManager>.Instance.GetFristBuyReward();
        }
    }
    #endregion

#region DailyDiamondActivityInfo
    public class DailyDiamondActivityInfo : BaseActivityInfo
    {
        public DailyDiamondActivityInfo(EDActivityData data)
            : base(data)
        {
        }
        /// <summary>
        /// Completed once the day's purchase sum reaches the target; with a TargetValue of 300, a
        /// sum of 299 gives false and 300 gives true.
        /// </summary>
        public override ObscuredBool IsCompleted
        {
            get
            {
                return Singleton<PurchaseActivityManager>.Instance.DailyPurchaseSumValue >= this.TargetValue;
            }
        }
    }
#endregion

#region SevenDayDiamondActivityInfo
    /// <summary>
    /// Seven-day purchase offer: a single reward bought with diamonds, unlocked by month card,
    /// ultra card or VIP tier as chosen by NeedType.
    /// </summary>
    public class SevenDayDiamondActivityInfo : BaseTaskInfo
    {
       
        public override string TaskSource
        {
            get
            {
                return "七日消费";
            }
        }

        public ActivityNeededType TheNeededType{get; private set;}

        //购买额度
        public ObscuredInt Price;
        //需求值
        public ObscuredInt NeedNum;

        public SevenDayDiamondActivityInfo(SevenDayActivity data)
        {
            this.RewardList = new List<CommonRewardData>();

            this.ID = data.ID;
            this.TaskDescribe = data.ActivityName;
            this.TaskTypeKey = TaskType.ScoreGift;
            this.Price=data.Price;
            this.NeedNum=data.NeededNum;
            // NeedType must be the exact name of an ActivityNeededType member, or Enum.Parse
            // throws and the object is not created.
            this.TheNeededType =(ActivityNeededType)Enum.Parse(typeof(ActivityNeededType),data.NeedType);

            CommonRewardData theData = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum);
            this.RewardList.Add(theData);
        }

        /// <summary>
        /// Each handled need type first checks its requirement and, when it is not met, offers to
        /// open the matching purchase window and returns; any other need type passes straight on to
        /// the purchase step.
        /// </summary>
        public override void FinishTask()
        {
            switch (this.TheNeededType)
            {
                case ActivityNeededType.MonthCard:
                    if (!Singleton<MonthCardManager>.Instance.IsMonthCardUser)
                    {
                        System.Action act = () =>
                        {
                            Singleton<MMUIManager>.Instance.OpenWindow("MonthCardPopup");
                        };
                        MessageHelper.ShowNormalMessage("非月卡用户，是否前往购买？", act);
                        return;
                    }
                    break;
                case ActivityNeededType.UltraCard:
                    if (!Singleton<MonthCardManager>.Instance.IsUltraCardUser)
                    {
                        System.Action act = () =>
                        {
                            Singleton<MMUIManager>.Instance.OpenWindow("MonthCardPopup");
                        };
                        MessageHelper.ShowNormalMessage("非至尊卡用户，是否前往购买？", act);
                        return;
                    }
                    break;
                case ActivityNeededType.Privilege:
                    // Privilege gate compares tier with NeedNum; with a NeedNum of 3, tier 2 shows
                    // the top-up prompt and tier 3 goes on to the purchase.
                    if (Singleton<PrivilegeManager>.Instance.UserPrivilege<this.NeedNum)
                    {
                        System.Action act = () =>
                        {
                            Singleton<MMUIManager>.Instance.OpenWindow("EDPurchasePopup");
                        };
                        MessageHelper.ShowNormalMessage("VIP等级不足，是否前往充值？", act);
                        return;
                    }
                    break;
            }
             // A received offer only shows a message, so it cannot be bought twice.
             if (this.IsReceived)
            {
                MessageHelper.ShowShortMessage(new string[]
			{
				"已经购买过了！"
			});
            }
            else
            {
                // The reward is granted only when IsCostAvailable returns true for Price diamonds;
                // otherwise nothing here changes.
                if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, (int)this.Price, "七日购买福利", IxviVexDataLog.ConsumeChangeType.HappySevenPurchase))
                {
                    // The flag is set before the reward is granted and before SaveSevenDayData, so
                    // the saved data already marks the offer as bought.
                    this.isReceived = true;
                    RewardHelper.GetReward(this.RewardList, RewardSourceType.Activity);
                    RewardHelper.RewardFigureOut("七日购买福利", this.RewardList, IxviVexDataLog.ChangeType.SevenDayPurchase);
                    RewardHelper.ShowCommonRewardPopup(this.RewardList, 0f, 0f);
                    Singleton<PurchaseActivityManager>.Instance.SaveSevenDayData();
                    Singleton<MessageManager>.Instance.CastEvent("Data", "PurchaseSevenDaily");
                }
            }
        }

        /// <summary>
        /// Mirrors the gates in FinishTask, but returns false for any need type other than the
        /// three handled ones, while FinishTask does not block those types.
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                switch (this.TheNeededType)
                {
                    case ActivityNeededType.MonthCard:
                        return Singleton<MonthCardManager>.Instance.IsMonthCardUser;
                    case ActivityNeededType.UltraCard:
                        return Singleton<MonthCardManager>.Instance.IsUltraCardUser;
                    case ActivityNeededType.Privilege:
                        return Singleton<PrivilegeManager>.Instance.UserPrivilege>=this.NeedNum;
                }
                return false;
            }

        }



        /// <summary>
        /// Saves the ID and received flag; RefreshSaveData restores only the flag onto an object
        /// built from configuration.
        /// </summary>
        public SevenDayActivitySaveData GetSaveData()
        {
            return new SevenDayActivitySaveData
            {
                ID =this.ID,
                IsReceived=this.IsReceived
            };
        }

        public void RefreshSaveData(SevenDayActivitySaveData data)
        {
            this.isReceived = data.IsReceived;
        }
    }
#endregion

#region SevenDayActivitySaveData
    /// <summary>
    /// Saved form of one seven-day offer, keyed by ID.
    /// </summary>
    public class SevenDayActivitySaveData
    {
        public int ID;

        public bool IsReceived;
    }
#endregion

#region PrivilegeDiamondData
/// <summary>
/// Configuration row read through Unity serialization; nothing in this code uses it directly, and
/// RewardType is a string like the other reward rows.
/// </summary>
[Serializable]
    public class PrivilegeDiamondData
    {
        public int GetTime;

        public int DiamondCost;

        public int Id;

        public int Weight;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }
#endregion

#region SevenDayActivity
/// <summary>
/// Configuration row for one seven-day offer; the constructor of SevenDayDiamondActivityInfo parses
/// RewardType and NeedType into enums.
/// </summary>
[Serializable]
    public class SevenDayActivity
    {
        public int ID;
        public string ActivityName;
        public int Price;
        public string RewardType;
        public int RewardID;
        public int RewardNum;
        public string NeedType;
        public int NeededNum;
    }
#endregion

#region SumUpDiamondInfo
    public class SumUpDiamondInfo : ActivityInfo
    {
        /// <summary>
        /// Ends only when every entry in SumUpAcitvityList has been received; an empty list ends at
        /// once, and a single unreceived entry keeps it running.
        /// </summary>
        public override bool IsEnd
        {
            get
            {
                foreach (KeyValuePair<int, PurchaseActivityInfo> pair in Singleton<PurchaseActivityManager>.Instance.SumUpAcitvityList)
                {
                    if (!pair.Value.IsReceived)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The version is stored in TimeLimitedGiftManager, so reading or writing it here goes
        /// straight to that manager's field.
        /// </summary>
        public override int ActivityVersion
        {
            get
            {
                return Singleton<TimeLimitedGiftManager>.Instance.SumupDiamondVersion;
            }
            set
            {
                Singleton<TimeLimitedGiftManager>.Instance.SumupDiamondVersion = value;
            }
        }
    }
#endregion

#region DiamondPlateInfo
/// <summary>
/// Activity whose only override is its version, kept in TimeLimitedGiftManager in the same way as
/// SumUpDiamondInfo.
/// </summary>
public class DiamondPlateInfo : ActivityInfo
    {
        public override int ActivityVersion
        {
            get
            {
                return Singleton<TimeLimitedGiftManager>.Instance.DiamondPlateVersion;
            }
            set
            {
                Singleton<TimeLimitedGiftManager>.Instance.DiamondPlateVersion = value;
            }
        }
    }
#endregion

}
