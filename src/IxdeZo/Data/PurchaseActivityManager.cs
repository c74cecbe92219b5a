/*
 * Tracks the player's purchase-driven diamond activities. It covers a cumulative-spend activity, a
 * daily-spend activity, a daily diamond plate with a cost and rewards for each claim, and a
 * seven-day activity. The constructor creates empty dictionaries and registers two activity
 * entries with EDActivityManager, whose reset callbacks point back into this class. InitLocalData
 * fills the dictionaries from LocalData config rows, then Load, LoadServerData and
 * LoadSevenDayData lay saved progress onto the existing entries by ID, so config must be loaded
 * first. Purchase messages raise the running totals, push them into every activity entry, and
 * persist the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class PurchaseActivityManager : Singleton<PurchaseActivityManager>
    {
        /// <summary>
        /// Running total of purchase prices counted while the cumulative activity is open;
        /// ResetSumUpDiamond sets it back to 0.
        /// </summary>
        ObscuredInt purchaseActivitySumValue;

        /// <summary>
        /// Keyed by config row ID; rows sharing an ID are merged into one entry holding all of
        /// their rewards.
        /// </summary>
        public Dictionary<int, PurchaseActivityInfo> SumUpAcitvityList;

        /// <summary>
        /// Running total for the daily activity; ResetDailyData and InitNewHeroData set it back to
        /// 0.
        /// </summary>
        ObscuredInt dailyPurchaseSumValue;

        public Dictionary<int, DailyDiamondActivityInfo> DailyDiamondList;

        /// <summary>
        /// Number of diamond plate claims made so far today; LeftTime, CurrentCost and
        /// CurrentRewardInfoList are all derived from it.
        /// </summary>
        ObscuredInt currentPlateTime;

        /// <summary>
        /// Keyed by claim number (the row's GetTime), each value holding every reward row
        /// configured for that claim.
        /// </summary>
        public Dictionary<int, List<PlateRewardInfo>> AllRewardInfoDic;

        public Dictionary<int, SevenDayDiamondActivityInfo> AllSevenDayDic;

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so the two registrations below succeed only
        /// once per ButtonName. The "btn_sumDiamond" key must match the string IsInSumUpDiamond
        /// looks for.
        /// </summary>
        public PurchaseActivityManager()
        {
            SumUpAcitvityList = new Dictionary<int, PurchaseActivityInfo>();
            DailyDiamondList = new Dictionary<int, DailyDiamondActivityInfo>();
            AllRewardInfoDic = new Dictionary<int, List<PlateRewardInfo>>();
            AllSevenDayDic = new Dictionary<int, SevenDayDiamondActivityInfo>();

            SumUpDiamondInfo sumUp = new SumUpDiamondInfo();
            sumUp.ButtonName = "btn_sumDiamond";
            sumUp.ResetDataCallBack = ResetSumUpDiamond;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(sumUp.ButtonName, sumUp);

            DiamondPlateInfo privilege = new DiamondPlateInfo();
            privilege.ButtonName = "btn_privilegePlate";
            privilege.ResetDataCallBack = ResetDiamondPlate;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(privilege.ButtonName, privilege);
        }

        /// <summary>
        /// Subscribes EventHandler to messages of the given type; InitEventListener passes "Data".
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        { }


        /// <summary>
        /// Both blocks test the same three purchase keys, so a matching purchase adds its price
        /// once and then pushes the totals to every entry. EDActivityManager saves twice per
        /// purchase, and any other key is ignored. Example: price 30 with totals 100 and 10 gives
        /// 130 and 40, but only if the cumulative activity is open.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if ((key == "purchaseMonthCard") || (key == "purchaseUltraCard") || (key == "purchaseDiamond"))
            {
                // The message is expected to carry the purchased item under "newValue" as a
                // PurchaseBaseInfo.
                PurchaseBaseInfo purchaseData = (PurchaseBaseInfo)hash["newValue"];
                if (IsInSumUpDiamond)
                {
                    PurchaseActivitySumValue = purchaseActivitySumValue + purchaseData.Price;
                    DailyPurchaseSumValue = dailyPurchaseSumValue + purchaseData.Price;
                }

                Singleton<EDActivityManager>.Instance.Save();
            }

            if ((key == "purchaseDiamond") || (key == "purchaseMonthCard") || (key == "purchaseUltraCard"))
            {
                // Runs even when the activity is closed; in that case the unchanged totals are
                // simply re-applied.
                SetSumUpValue(purchaseActivitySumValue);
                SetDailySumUpValue(dailyPurchaseSumValue);
                Singleton<EDActivityManager>.Instance.Save();
            }
        }
        /// <summary>
        /// 是否有新的累计钻石可领取
        /// </summary>
        public bool HasNewSumUp
        {
            get
            {
                // Returns true at the first entry that is completed but not yet received.
                foreach (var info in SumUpAcitvityList.Values)
                {
                    if (info.IsCompleted == true && info.IsReceived == false)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// 累计钻石活动目前有开放吗
        /// </summary>
        public bool IsInSumUpDiamond
        {
            get
            {
                return Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_sumDiamond");
            }
        }

        /// <summary>
        /// 是否有新的每日钻石可领取
        /// </summary>
        public bool HasNewDailyDiamond
        {
            get
            {
                foreach (var info in DailyDiamondList.Values)
                {
                    if (info.IsCompleted == true && info.IsReceived == false)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 是否有新的豪华钻石
        /// </summary>
        public bool HasNewPrivilegePlate
        {
            get
            {
                // True when claims remain today and the current hero's diamonds cover the cost of
                // the next claim.
                if (LeftTime > 0 && User.Me.CurHero.Diamond >= CurrentCost)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 累计钻石活动的充值总金额
        /// </summary>
        public ObscuredInt PurchaseActivitySumValue { get => purchaseActivitySumValue; set => purchaseActivitySumValue = value; }
        /// <summary>
        /// 每日累计钻石的充值金额
        /// </summary>
        public ObscuredInt DailyPurchaseSumValue { get => dailyPurchaseSumValue; set => dailyPurchaseSumValue = value; }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Register("Data");
        }

        /// <summary>
        /// 每日最大领取次数
        /// </summary>
        public ObscuredInt MaxTimes
        {
            get
            {
                return PrivilegeManager.Instance.Privilege.DiamondPlateTime;
            }
        }

        /// <summary>
        /// 剩余领取次数
        /// </summary>
        public ObscuredInt LeftTime
        {
            get
            {
                // Example: MaxTimes 5 with CurrentPlateTime 2 gives 3 claims left.
                return MaxTimes - CurrentPlateTime;
            }
        }

        /// <summary>
        /// 下一个可购买的特权ID
        /// </summary>
        public ObscuredInt NextAvailablePrivilege
        {
            get
            {
                // Walks PrivilegeDataList in order and stops at the first privilege that allows
                // more claims than have been made. If none qualifies, the last item's ID is
                // returned; an empty list gives 0.
                int targetID = 0;
                foreach (var item in LocalData.Instance.PrivilegeDataList)
                {
                    targetID = item.ID;
                    if (item.DiamondPlateTime - CurrentPlateTime > 0)
                        break;
                }
                return targetID;
            }
        }

        /// <summary>
        /// 领取钻石的当前消耗
        /// </summary>
        public ObscuredInt CurrentCost
        {
            get
            {
                // Looks up the row for the next claim number, CurrentPlateTime + 1. Example: 2
                // claims made selects the row with GetTime 3. When no row matches, the row with
                // GetTime 8 supplies the cost.
                var target = LocalData.Instance.diamondPlateList.Find(t => t.GetTime == (CurrentPlateTime + 1));
                if (target == null)
                {
                    return LocalData.Instance.diamondPlateList.Find(t => t.GetTime == 8)
                        .DiamondCost;
                }
                return target.DiamondCost;
            }

        }

        /// <summary>
        /// 当前领取钻石的次数
        /// </summary>
        public ObscuredInt CurrentPlateTime { get => currentPlateTime; set => currentPlateTime = value; }

        /// <summary>
        /// 当次领取应获得的奖励信息
        /// </summary>
        public List<PlateRewardInfo> CurrentRewardInfoList
        {
            get
            {
                int theIndex = 1;

                // The index is capped at 8, so 3 claims gives 4, 7 gives 8, and 9 also gives 8.
                // The chosen key must exist in AllRewardInfoDic or the indexer throws.
                theIndex = CurrentPlateTime + 1;
                if (CurrentPlateTime > 7)
                {
                    theIndex = 8;
                }
                return AllRewardInfoDic[theIndex];
            }
        }


        /// <summary>
        /// 钻石特惠每日重置
        /// </summary>
        public void ResetDiamondPlate()
        {
            // Registered as the plate entry's ResetDataCallBack in the constructor.
            CurrentPlateTime = 0;
            Singleton<EDActivityManager>.Instance.Save();
        }

        [SingletonData("Init", "IxdeZo.Data.ItemManager.InitLocalData", "IxdeZo.Data.EquipManager.InitLocalData",
            "IxdeZo.Data.GeniusManager.InitLocalData", "IxdeZo.Data.JewelManager.InitLocalData", "IxdeZo.Data.PetManager.InitLocalData",
            "IxdeZo.Data.FashionManager.InitLocalData")]
        public override void InitLocalData()
        {
            // Each dictionary is cleared before rebuilding; without this, repeated calls would
            // append duplicate rewards to existing IDs.
            SumUpAcitvityList.Clear();
            LocalData.Instance.SumupDataList.ForEach(t => AddDataToDic(t, SumUpAcitvityList));

            DailyDiamondList.Clear();
            LocalData.Instance.dailyDiamondDataList.ForEach(t => AddDataToDic(t, DailyDiamondList));

            //豪华钻石的每次领取所需数据
            AllRewardInfoDic.Clear();
            LocalData.Instance.diamondPlateList.ForEach(t => AddDataToDic(t));

            //初始化七日钻石活动的奖励数据
            AllSevenDayDic.Clear();
            LocalData.Instance.SevenDayDiamondActivityList.ForEach(t => AddDataToDic(t));
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            // Resets the plate count and daily total and rebuilds three activity dictionaries.
            // PurchaseActivitySumValue and AllRewardInfoDic are left untouched.
            CurrentPlateTime = 0;

            DailyPurchaseSumValue = 0;

            SumUpAcitvityList.Clear();
            LocalData.Instance.SumupDataList.ForEach(t => AddDataToDic(t, SumUpAcitvityList));

            DailyDiamondList.Clear();
            LocalData.Instance.dailyDiamondDataList.ForEach(t => AddDataToDic(t, DailyDiamondList));

            AllSevenDayDic.Clear();
            LocalData.Instance.SevenDayDiamondActivityList.ForEach(t => AddDataToDic(t));
        }

        /// <summary>
        /// 每日钻石活动刷新
        /// </summary>
        public void ResetDailyData()
        {
            // Rebuilding the entries from config discards their progress, and Save then persists
            // the fresh state. Only this manager's lists are saved, not EDActivityManager.
            DailyPurchaseSumValue = 0;

            DailyDiamondList.Clear();
            LocalData.Instance.dailyDiamondDataList.ForEach(t => AddDataToDic(t, DailyDiamondList));

            Save();
        }

        /// <summary>
        /// 累计钻石每日清
        /// </summary>
        public void ResetSumUpDiamond()
        {
            // Registered as the cumulative entry's ResetDataCallBack. After rebuilding, it saves
            // both this manager's lists and EDActivityManager.
            PurchaseActivitySumValue = 0;
            SumUpAcitvityList.Clear();
            LocalData.Instance.SumupDataList.ForEach(t => AddDataToDic(t, SumUpAcitvityList));
            Save();
            Singleton<EDActivityManager>.Instance.Save();
        }

        /// <summary>
        /// The first row for an ID builds the info object from that row; later rows with the same
        /// ID only append their reward. RewardType is parsed by enum member name, and Enum.Parse
        /// throws if the name is not a CommonRewardType member.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, PurchaseActivityInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType),
                    data.RewardID, data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new PurchaseActivityInfo(data));
            }
        }

        /// <summary>
        /// Same merge rule as the cumulative overload, applied to the daily dictionary.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, DailyDiamondActivityInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType),
                    data.RewardID, data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new DailyDiamondActivityInfo(data));
            }
        }

        /// <summary>
        /// Groups rows by claim number, so several rows with the same GetTime become several
        /// rewards for that claim.
        /// </summary>
        private void AddDataToDic(PrivilegeDiamondData data)
        {
            if (AllRewardInfoDic.ContainsKey(data.GetTime))
            {
                AllRewardInfoDic[data.GetTime].Add(new PlateRewardInfo(data));
            }
            else
            {
                List<PlateRewardInfo> rewardList = new List<PlateRewardInfo>();
                PlateRewardInfo reward = new PlateRewardInfo(data);
                rewardList.Add(reward);
                AllRewardInfoDic.Add(data.GetTime, rewardList);
            }
        }

        /// <summary>
        /// Same merge-by-ID rule as the other overloads, applied to the seven-day dictionary.
        /// </summary>
        private void AddDataToDic(SevenDayActivity data)
        {
            if (AllSevenDayDic.ContainsKey(data.ID))
            {
                AllSevenDayDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType),
                                    data.RewardID, data.RewardNum));
            }
            else
            {
                AllSevenDayDic.Add(data.ID, new SevenDayDiamondActivityInfo(data));
            }
        }

        /// <summary>
        /// Every cumulative entry receives the same total, since all thresholds are measured
        /// against one sum.
        /// </summary>
        public void SetSumUpValue(int value)
        {
            foreach (var item in SumUpAcitvityList.Values)
            {
                item.CurrentValue = value;
            }
        }

        /// <summary>
        /// Like SetSumUpValue, gives every daily entry the same daily total.
        /// </summary>
        public void SetDailySumUpValue(int value)
        {
            foreach (var item in DailyDiamondList)
            {
                item.Value.CurrentValue = value;
            }
        }

        /// <summary>
        /// Writes both lists to local hero data and sends the same lists to the server. The local
        /// keys here must match the ones Load reads.
        /// </summary>
        public void Save()
        {
            List<EDActivitySaveData> sumUpSaveDataList = new List<EDActivitySaveData>();
            List<EDActivitySaveData> dailySaveDataList = new List<EDActivitySaveData>();
            foreach (var item in SumUpAcitvityList)
            {
                sumUpSaveDataList.Add(item.Value.GetSaveData());
            }

            foreach (var item in DailyDiamondList)
            {
                dailySaveDataList.Add(item.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("SumDiamondActivityInfo", sumUpSaveDataList);
            LocalSaveDataManager.Instance.SaveHeroData("DailyDiamondActivity", dailySaveDataList);
            Singleton<ServerDataManager>.Instance.SavePurchaseActivityData(sumUpSaveDataList, dailySaveDataList);
        }
        /// <summary>
        /// Separate from Save; seven-day progress is persisted only when this method is called.
        /// </summary>
        public void SaveSevenDayData()
        {
            List<SevenDayActivitySaveData> sevenDaySaveDataList = new List<SevenDayActivitySaveData>();
            foreach (var item in AllSevenDayDic)
            {
                sevenDaySaveDataList.Add(item.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("SevenDayPurchaseSaveData", sevenDaySaveDataList);
            Singleton<ServerDataManager>.Instance.SaveSevenDayDiamondData(sevenDaySaveDataList);
        }
        [SingletonData("LoadData")]
        public void Load()
        {
            // All three lists are read once here. The first two are read again inside their
            // branches, and only the second read is used. Every saved ID must already be a key in
            // its dictionary, so InitLocalData has to run first; an unknown ID makes the indexer
            // throw KeyNotFoundException.
            var sumUpSaveData = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("SumDiamondActivityInfo");
            var dailySaveData = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("DailyDiamondActivity");
            var sevenDaySaveData = LocalSaveDataManager.Instance.LoadHeroDataList<SevenDayActivitySaveData>("SevenDayPurchaseSaveData");
            if (sumUpSaveData != null)
            {
                var data = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("SumDiamondActivityInfo");
                data.ForEach(t => SumUpAcitvityList[t.ID].RefreshActivity(t));
            }
            if (dailySaveData != null)
            {
                var data = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("DailyDiamondActivity");
                data.ForEach(t => DailyDiamondList[t.ID].RefreshActivity(t));
            }
            if (sevenDaySaveData != null)
            {
                sevenDaySaveData.ForEach(t => AllSevenDayDic[t.ID].RefreshSaveData(t));
            }
        }

        public void LoadServerData(JsonData data)
        {
            // Server progress sits under "purchaseActivityData", with one JSON array each under
            // "SumUpDiamond" and "DailyDiamond". Each array is turned back into text and parsed
            // into save records.
            JsonData activityData = data["purchaseActivityData"];
            if (activityData != null)
            {
                var sumUpSaveData = JsonHelper.JsonToClasses<EDActivitySaveData>(activityData["SumUpDiamond"].ToString());
                // As with local loading, each ID from the server must already exist in the
                // dictionary.
                sumUpSaveData.ForEach(t => SumUpAcitvityList[t.ID].RefreshActivity(t));

                var dailySaveData = JsonHelper.JsonToClasses<EDActivitySaveData>(activityData["DailyDiamond"].ToString());
                dailySaveData.ForEach(t => DailyDiamondList[t.ID].RefreshActivity(t));
            }
        }

        public void LoadSevenDayData(JsonData data)
        {
            // Reads the seven-day array from "purchaseSevenDaily" / "PurchaseSevenDaily" and
            // applies each record to the entry with the same ID.
            JsonData activityData = data["purchaseSevenDaily"];
            if (activityData != null)
            {
                var sevenDaySaveData = JsonHelper.JsonToClasses<SevenDayActivitySaveData>(activityData["PurchaseSevenDaily"].ToString());
                sevenDaySaveData.ForEach(t => AllSevenDayDic[t.ID].RefreshSaveData(t));
            }
        }
    }

    /// <summary>
    /// 充值数据的父类
    /// </summary>
    public abstract class PurchaseBaseInfo
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public int PurchaseID;
        /// <summary>
        /// 类型（月卡。豪华月卡。钻石）
        /// </summary>
        public string PurchaseType;
        /// <summary>
        /// 价格
        /// </summary>
        public ObscuredInt Price;
        /// <summary>
        /// 每天最大购买次数
        /// </summary>
        public ObscuredInt PurchaseTimes;
        /// <summary>
        /// 产品Id
        /// </summary>
        public string ProductID;
        
        /// <summary>
        /// 充值成功后的回调
        /// </summary>
        public PurchaseManager.PurchaseCallBackHandler PurchaseSuccessCallBack;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName;
        /// <summary>
        /// 描述
        /// </summary>
        public string ProductDescribe;
        /// <summary>
        /// 购买成功后获得的钻石数量
        /// </summary>
        public virtual ObscuredInt RewardDiamond { get; set; }

        /// <summary>
        /// Invokes the success callback if one is assigned; with no callback, the method does
        /// nothing.
        /// </summary>
        public virtual void PurchaseSuccess()
        {
            if(PurchaseSuccessCallBack != null)
            {
                PurchaseSuccessCallBack();
            }
        }
    }

}
