/*
 * Keeps the current hero's activity state: a table of activity entries keyed by button name, the
 * keys the server last reported as running, a seven-day login table built from local rows, and the
 * first-purchase rewards. Server data enters through GetKeyFromServer, which merges entries by
 * button name, resets those whose version rose, rebuilds the running-key list and then hands
 * reward lists to other managers through SetActivityReward and SetRewardData. Setting ActivityDay
 * pushes the day to every seven-day entry and rebuilds the first-purchase rewards. Save writes
 * counters and per-entry progress locally and through the server data manager. Load and
 * LoadServerData read them back by entry ID, so the seven-day table must be filled first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.UI;
using LitJson;
using FensaVel.UI;
using XLua;

namespace IxdeZo.Data
{
    /// <summary>
    /// Singleton holding activity state, with Lua attributes on the class.
    /// </summary>
    [XLua.LuaCallCSharp]
    [XLua.Hotfix]
    public class EDActivityManager : Singleton<EDActivityManager>
    {
        /// <summary>
        /// Only copied into save data and restored from it; nothing else here reads or changes it.
        /// </summary>
        public int activityKey;

        /// <summary>
        /// 本地储存的活动Key
        /// </summary>
        public List<string> ActivityKeyList = new List<string>();

        /// <summary>
        /// Keyed by button name. The constructor seeds two entries, and GetKeyFromServer adds or
        /// updates entries but never removes any, so entries that are no longer running stay here.
        /// </summary>
        public Dictionary<string, ActivityInfo> AllActivityDic = new Dictionary<string, ActivityInfo>();

        /// <summary>
        /// Backing field for ActivityDay. InitNewHeroData writes it directly, which skips the
        /// setter's push to the seven-day entries.
        /// </summary>
        private ObscuredInt activityDay;

        public ObscuredInt ActivityDay
        {
            get { return activityDay; }
            // Each assignment, including ++ and every load path, runs SetActivityValue. That call
            // also rebuilds the first-purchase data from FirstBuyDataList[0], so that list must
            // not be empty.
            set
            {
                activityDay = value;
                SetActivityValue((int)activityDay);
            }
        }

        private bool firstButGet = false;
        // 七日登陆相关集合
        public FirstBuyActivityInfo FirstBuyActivity;

        /// <summary>
        /// Keyed by the ID of each local row. Rows sharing an ID merge into one entry that holds
        /// several rewards (see AddDataToDic).
        /// </summary>
        public Dictionary<int, EDActivityInfo> SevenDayLogInActivityDic = new Dictionary<int, EDActivityInfo>();

        public List<CommonRewardData> FirstBuyRewardList = new List<CommonRewardData>();

        /// <summary>
        /// 开服活动，后台Key
        /// </summary>
        string serverKey;

        /// <summary>
        /// Seeds the first-purchase and seven-day entries under fixed button names so that server
        /// data with the same names updates these objects instead of adding new ones.
        /// </summary>
        public EDActivityManager()
        {
            FirstBuyInfo first = new FirstBuyInfo();
            first.ButtonName = "btn_firstBuy";
            AllActivityDic.Add(first.ButtonName, first);

            SevenDayLoginInfo seven = new SevenDayLoginInfo();
            seven.ButtonName = "btn_sevenDay";
            // Gives the seven-day entry ResetSevenDayLogin as its reset callback.
            seven.ResetDataCallBack = ResetSevenDayLogin;
            AllActivityDic.Add(seven.ButtonName, seven);
        }

        #region MessageManager 回调

        public void Register(string type)
        {
            // EventHandler has an empty body, so messages of this type are received and then
            // ignored.
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void EventHandler(string key, Hashtable hash)
        {
        }

        #endregion

        /// <summary>
        /// 是否有新活动
        /// </summary>
        public bool HasNewActivity
        {
            get
            {
                // True as soon as one seven-day entry is completed but not yet received.
                // First-purchase and server activities are not checked.
                foreach (EDActivityInfo info in SevenDayLogInActivityDic.Values)
                {
                    if (info.IsCompleted && !info.IsReceived)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 是否有天才卷商店折扣活动
        /// </summary>
        public bool IsInGeniusActivity
        {
            // ActivityKeyList holds only the keys from the latest server refresh that were in
            // time.
            get { return ActivityKeyList.Contains("btn_geniusTence"); }
        }

        public ObscuredFloat GeniusDiscount
        {
            get
            {
                // Falls back to 0.5 only when no entry exists. An entry that exists but has
                // expired still supplies its own DiscountValue, because this checks the
                // dictionary, not the running-key list.
                float value = 0.5f;
                if (AllActivityDic.ContainsKey("btn_geniusTence"))
                {
                    value = AllActivityDic["btn_geniusTence"].DiscountValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 宠物天才卷商店折扣活动
        /// </summary>
        public bool IsInPetActivity
        {
            get { return ActivityKeyList.Contains("btn_petTence"); }
        }

        public ObscuredFloat PetDiscount
        {
            get
            {
                float value = 0.5f;
                if (AllActivityDic.ContainsKey("btn_petTence"))
                {
                    value = AllActivityDic["btn_petTence"].DiscountValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 锻炼碎片兑换装备特惠商店
        /// </summary>
        public bool IsMakeEquipActivity
        {
            get { return ActivityKeyList.Contains("btn_melten"); }
        }

        public ObscuredFloat MakeDiscount
        {
            get
            {
                // Same lookup as the other discounts, but with a 0.7 fallback.
                float value = 0.7f;
                if (AllActivityDic.ContainsKey("btn_melten"))
                {
                    value = AllActivityDic["btn_melten"].DiscountValue;
                }
                return value;
            }
        }




        /// <summary>
        /// 是否有双倍奖励活动
        /// </summary>
        public bool IsDungeonRewardDouble
        {
            get { return ActivityKeyList.Contains("btn_dungeonDouble"); }
        }

        /// <summary>
        /// 竞技场战是否有双倍奖励
        /// </summary>
        public bool IsPvpRewardDouble
        {
            get { return ActivityKeyList.Contains("btn_pvpDouble"); }
        }

        /// <summary>
        /// 密室战是否有双倍奖励
        /// </summary>
        public bool IsSecretRewardDouble
        {
            get { return ActivityKeyList.Contains("btn_secretDouble"); }
        }

        /// <summary>
        /// 是否已经领取首充奖励
        /// </summary>
        public bool IsFirstBuyGet
        {
            get { return firstButGet; }
            private set { firstButGet = value; }
        }


        /// <summary>
        /// Discards all seven-day progress and rebuilds the entries from local rows, then restarts
        /// the day count and saves.
        /// </summary>
        public void ResetSevenDayLogin()
        {
            //清空后进行重新添加
            this.SevenDayLogInActivityDic.Clear();
            //本地活动读取
            foreach (var item in MonoSingleton<LocalData>.Instance.SevenDayLoginList)
            {
                AddDataToDic(item);
            }

            // Must follow the rebuild, because the setter writes CurrentValue 0 into the new
            // entries and rebuilds the first-purchase rewards.
            this.ActivityDay = 0;

            this.Save();
            // The time-limited gift manager is saved here too, so its state on disk matches the
            // reset.
            Singleton<TimeLimitedGiftManager>.Instance.Save();
        }

        /// <summary>
        /// Fills the seven-day table without clearing it first. If run after the table is already
        /// filled, each row's reward is appended to the existing entry with that ID instead of
        /// rebuilding it.
        /// </summary>
        [SingletonData("Init",
            new[]
            {
                "IxdeZo.Data.ItemManager.InitLocalData", "IxdeZo.Data.EquipManager.InitLocalData",
                "IxdeZo.Data.GeniusManager.InitLocalData", "IxdeZo.Data.JewelManager.InitLocalData",
                "IxdeZo.Data.PetManager.InitLocalData"
            })]
        public override void InitLocalData()
        {
            //加载活动按钮数据
            foreach (var item in MonoSingleton<LocalData>.Instance.SevenDayLoginList)
            {
                AddDataToDic(item);
            }
        }

        /// <summary>
        /// Clears and refills the seven-day table for a new hero. The day is zeroed through the
        /// field, so entries keep the CurrentValue set when they were built, and the first-purchase
        /// data is not rebuilt here.
        /// </summary>
        [SingletonData("NewHeroData", new string[] {})]
        public override void InitNewHeroData()
        {
            //清空后进行重新添加
            this.SevenDayLogInActivityDic.Clear();
            //本地活动读取
            foreach (var item in MonoSingleton<LocalData>.Instance.SevenDayLoginList)
            {
                AddDataToDic(item);
            }

            this.IsFirstBuyGet = false;
            this.activityDay = 0;
        }

        /// <summary>
        /// 初始化事件监听
        /// </summary>
        [SingletonData("InitEventListener", new string[] {})]
        public override void InitEventListener()
        {
            // Each call adds the handlers again, so running this twice makes every event fire its
            // handler twice.
            this.Register("Data");
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += OnServerMessage;
            // The daily sign-up refresh from the server advances the login day directly.
            MonoSingleton<ServerManager>.Instance.DailySignUpRefreshServer += GoRefreshActivityDaily;

            Singleton<AccountManager>.Instance.ServerDataEvent += GetKeyFromServer;
            // Account reset advances the day only when its payload asks for a sign-up refresh.
            Singleton<AccountManager>.Instance.ResetEvent += HandleLoginOrRefreshEvent;
        }

        #region 服务器交互

        /// <summary>
        /// 发送兑换码
        /// </summary>
        /// <param name="code"></param>
        public void SendChangeCode(string code)
        {
            // The request carries the current hero's UUID and the code. The reply is handled
            // through OnServerMessage under the event name "exchangeGift".
            var data = new LitJson.JsonData();
            data["HeroUUID"] = User.Me.CurHero.HeroUUID;
            data["giftId"] = code;
            MonoSingleton<ServerManager>.Instance.Send("exchangeGift", data, "exchangeGift");
        }

        /// <summary>
        /// 处理兑换码
        /// </summary>
        /// <param name="data"></param>
        public void HandleChangeCode(LitJson.JsonData data)
        {
            // Parses the text form of the flag. bool.Parse throws FormatException if the text is
            // not True or False.
            var isSuccess = bool.Parse(data["isSuccess"].ToString());
            if (isSuccess)
            {
                var message = data["message"].ToString();
                MessageHelper.ShowShortMessage(new string[] {message});
                // The "exchangeGift" event is sent on the Data channel only on success. Failure
                // just shows the server's error text.
                Singleton<MessageManager>.Instance.CastEvent("Data", "exchangeGift");
            }
            else
            {
                var error = data["error"].ToString();
                MessageHelper.ShowShortMessage(new string[] {error});
            }
        }

        /// <summary>
        /// 监听服务器消息
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="data"></param>
        void OnServerMessage(string eventName, LitJson.JsonData data)
        {
            // Two separate checks, not else-if. Each event name is handled on its own and unknown
            // names are ignored.
            if (eventName == "needRefreshCommonData")
            {
                this.GetKeyFromServer(data);
            }
            if (eventName == "exchangeGift")
            {
                this.HandleChangeCode(data);
            }
        }

        /// <summary>
        /// 处理账户重置事件
        /// </summary>
        /// <param name="data"></param>
        void HandleLoginOrRefreshEvent(LitJson.JsonData data)
        {
            // The payload must contain needRefreshSignUp as a JSON boolean for this cast to work.
            bool needRefreshSignUp = (bool) data["needRefreshSignUp"];
            if (needRefreshSignUp)
            {
                this.GoRefreshActivityDaily();
            }
        }

        #endregion

        /// <summary>
        /// 活动排序
        /// </summary>
        public void SortActivityList(List<BaseActivityInfo> theList)
        {
            // Sorts the caller's list in place. The order comes entirely from ActivityComparator.
            theList.Sort(new ActivityComparator<BaseActivityInfo>());
        }

        #region 刷新今日任务相关

        /// <summary>
        /// 去刷新
        /// </summary>
        public void GoRefreshActivityDaily()
        {
            //增加一天
            if (this.ActivityDay < 8)
            {
                // Stops counting at 8. For example 7 becomes 8, and every later refresh leaves it
                // at 8. The ++ goes through the setter, so the seven-day entries get the new day.
                this.ActivityDay++;
            }

            //重置复刷新活动进度
            Singleton<PurchaseActivityManager>.Instance.ResetDailyData();

            // Saves after ResetDailyData, so the purchase counters that Save reads from
            // PurchaseActivityManager are written as they stand after that reset.
            this.Save();

            // Open activity and task popups are closed after the refresh. Nothing here reopens
            // them.
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EDActivityPopup"))
            {
                Singleton<MMUIManager>.Instance.CloseWindow("EDActivityPopup");
            }

            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EDTaskPopup"))
            {
                Singleton<MMUIManager>.Instance.CloseWindow("EDTaskPopup");
            }
        }

        #endregion

        /// <summary>
        /// 获取活动奖励
        /// </summary>
        /// <param name="activity"></param>
        public void GetReward(BaseActivityInfo activity)
        {
            // Lets the entry claim its own reward, announces it on the Data channel, then saves
            // this manager and both other activity managers, since a claim can touch any of their
            // data.
            activity.GetReward();
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetActivityReward");
            this.Save();
            Singleton<PurchaseActivityManager>.Instance.Save();
            Singleton<TimeLimitedGiftManager>.Instance.Save();
        }

        /// <summary>
        /// 设置活动进度
        /// </summary>
        /// <param name="value"></param>
        public void SetActivityValue(int value)
        {
            // Every seven-day entry gets the same day count, e.g. day 3 sets CurrentValue 3 on all
            // of them. Each entry decides on its own whether that completes it.
            foreach (EDActivityInfo info in SevenDayLogInActivityDic.Values)
            {
                info.CurrentValue = value;
            }
            // Builds a new first-purchase object from the first local row each time. Every row,
            // including that one, is then added to the reward list below.
            FirstBuyActivity = new FirstBuyActivityInfo(MonoSingleton<LocalData>.Instance.FirstBuyDataList[0]);
            FirstBuyRewardList.Clear();
            //设置首冲奖励列表
            foreach (var item in MonoSingleton<LocalData>.Instance.FirstBuyDataList)
            {
                AddDataToDic(item, FirstBuyRewardList);
            }
            // Assigns the list object itself, not a copy. The next SetActivityValue clears that
            // same list, which also empties it for any earlier FirstBuyActivity object.
            this.FirstBuyActivity.RewardList = this.FirstBuyRewardList;

        }

        /// <summary>
        /// 获取首冲奖励
        /// </summary>
        public void GetFristBuyReward()
        {
            // Grants every first-purchase reward with the Activity source, shows them together in
            // one popup, then marks the reward as taken and saves.
            FirstBuyRewardList.ForEach(reawrd =>
            {
                RewardHelper.GetReward(reawrd, RewardSourceType.Activity);
            });

            RewardHelper.ShowCommonRewardPopup(FirstBuyRewardList);
            IsFirstBuyGet = true;

            //消息事件监听
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetFirstBuyReward");
            this.Save();
        }

        /// <summary>
        /// 从JSONData中拿数据
        /// </summary>
        /// <param name="data"></param>
        public void GetKeyFromServer(LitJson.JsonData data)
        {
            // Returns before anything changes if there is no activityKey object, so the
            // running-key list keeps its old contents.
            if (!((IDictionary)data).Contains("activityKey"))
                return;
            var obj = data["activityKey"];
            // The key list comes as JSON text at activityKey.activityKey. The rewards sit beside
            // it at activityKey.activityReward.
            var json = obj["activityKey"];
            serverKey = json.ToString();
            //清空原有数据
            ActivityKeyList.Clear();
            //解析
            var listSingle = JsonHelper.JsonToClasses<SingleActivity>(serverKey);
            for (int i = 0; i < listSingle.Count; i++)
            {
                var newInfo = new ActivityInfo(listSingle[i]);
                // Entries outside their time window are skipped completely: they are not added,
                // not updated and not put in the running-key list.
                if (newInfo.IsInTime)
                {
                    if (!AllActivityDic.ContainsKey(newInfo.ButtonName))
                        AllActivityDic.Add(newInfo.ButtonName, newInfo);
                    else
                    {
                        // Copies fields onto the existing object instead of replacing it. Seeded
                        // entries keep their own type and callbacks, and stored progress survives.
                        // ActivityVersion is not copied here because it is compared just below.
                        var old = AllActivityDic[newInfo.ButtonName];
                        old.BeginDate = newInfo.BeginDate;
                        old.EndDate = newInfo.EndDate;
                        old.ActivityName = newInfo.ActivityName;
                        old.ButtonName = newInfo.ButtonName;
                        old.DiscountValue = newInfo.DiscountValue;
                    }
                    // For example, stored version 2 and server version 3: the version becomes 3
                    // and the entry resets. A newly added entry has equal versions, so it does not
                    // reset.
                    if (AllActivityDic[newInfo.ButtonName].ActivityVersion < newInfo.ActivityVersion)
                    {
                        AllActivityDic[newInfo.ButtonName].ActivityVersion = newInfo.ActivityVersion;
                        AllActivityDic[newInfo.ButtonName].ResetData();
                    }
                    // The server's list order becomes the order GetShowActivity uses for display.
                    ActivityKeyList.Add(listSingle[i].ButtonName);
                }
            }
            // Rewards are applied even when no activity in the list is in time.
            this.SetActivityReward(data["activityKey"]);
            // The pet activity type comes from the discount value cut to an integer. For example,
            // 2.7 gives 2.
            if (AllActivityDic.ContainsKey("btn_petActivity"))
                Singleton<PetActivityManager>.Instance.activityType = (int)AllActivityDic["btn_petActivity"].DiscountValue;
        }

        /// <summary>
        /// 设置活动奖励
        /// </summary>
        public void SetActivityReward(JsonData data)
        {
            // Turns the reward array back into JSON text so JsonHelper can parse it into typed
            // rows.
            var info = data["activityReward"].ToJson();
            var rewardsDataList = JsonHelper.JsonToClasses<ActivityRewardData>(info);
            for (int i = 0; i < rewardsDataList.Count; i++)
            {
                SetRewardData(rewardsDataList[i]);
            }
        }

        /// <summary>
        /// Turns a JSON array of rewards into reward objects. Each element needs Type and Value,
        /// while ID is optional and defaults to 0.
        /// </summary>
        List<CommonRewardData> DealJsonArray(string data)
        {
            var result = new List<CommonRewardData>();
            JsonData jd = JsonMapper.ToObject(data);
            for (int i = 0; i < jd.Count; i++)
            {
                var json = jd[i];
                string type = json["Type"].ToString();
                if (type == "Honor")
                {
                    // Enum.Parse is case-sensitive and throws on unknown names, so the type text
                    // must match a CommonRewardType name exactly after this renaming.
                    type = "Honour";
                }
                // The value is parsed as a float with the current culture, then cut to an int. For
                // example, "12.9" gives 12.
                float num = float.Parse(json["Value"].ToString());
                int ID = 0;
                if (((IDictionary)json).Contains("ID"))
                    ID = int.Parse(json["ID"].ToString());
                if (type == "Honor")
                {
                    type = "Honour";
                }
                var reward = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), type),
                    ID, (int)num);
                result.Add(reward);
            }
            return result;
        }

        /// <summary>
        /// 给奖励赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetRewardData(ActivityRewardData data)
        {
            // The reward text is parsed before the switch, so an unknown activityType still parses
            // its rewards and then discards them.
            var info = data.reward;
            var theReward = DealJsonArray(info);
            switch (data.activityType)
            {
                case "sumDiamond":
                    // Clearing the old list before replacing it also empties that list for anyone
                    // else who still holds a reference to it.
                    Singleton<PurchaseActivityManager>.Instance.SumUpAcitvityList[data.secondId].RewardList.Clear();
                    Singleton<PurchaseActivityManager>.Instance.SumUpAcitvityList[data.secondId].RewardList = theReward;
                    break;
                case "dailyDiamond":
                    Singleton<PurchaseActivityManager>.Instance.DailyDiamondList[data.secondId].RewardList.Clear();
                    Singleton<PurchaseActivityManager>.Instance.DailyDiamondList[data.secondId].RewardList = theReward;
                    break;

                case "totalConsume":
                    Singleton<TimeLimitedGiftManager>.Instance.AllConsumeInfo[data.secondId].RewardList.Clear();
                    Singleton<TimeLimitedGiftManager>.Instance.AllConsumeInfo[data.secondId].RewardList = theReward;
                    break;
                case "totalLogin":
                    Singleton<TimeLimitedGiftManager>.Instance.AllLoginInfo[data.secondId].RewardList.Clear();
                    Singleton<TimeLimitedGiftManager>.Instance.AllLoginInfo[data.secondId].RewardList = theReward;
                    break;

                case "totalPurchase":
                    Singleton<TimeLimitedGiftManager>.Instance.AllPurchaseInfo[data.secondId].RewardList.Clear();
                    Singleton<TimeLimitedGiftManager>.Instance.AllPurchaseInfo[data.secondId].RewardList = theReward;
                    break;

                case "privilegeGift":
                    Singleton<TimeLimitedGiftManager>.Instance.AllTimeLimitedGiftDic[data.secondId].RewardList.Clear();
                    Singleton<TimeLimitedGiftManager>.Instance.AllTimeLimitedGiftDic[data.secondId].RewardList =
                        theReward;
                    break;

                case "pvpActivity":
                    // Needs an entry whose ID matches secondId and at least one parsed reward.
                    // Only the first reward is used.
                    Singleton<EDTotalRankManager>.Instance.PvpDamageRewardInfo.Find(
                        t => t.ID == data.secondId).theReward = theReward[0];
                    break;
            }
        }

        /// <summary>
        /// 获取需要显示的活动
        /// </summary>
        /// <returns></returns>
        public List<ActivityInfo> GetShowActivity()
        {
            // The first pass keeps entries that are in time and not ended. The second pass keeps
            // only those named in the running-key list, in that list's order, so seeded entries
            // appear only if the server listed them.
            var infoList = new List<ActivityInfo>();
            foreach (KeyValuePair<string, ActivityInfo> pair in Singleton<EDActivityManager>.Instance.AllActivityDic)
            {
                if (!pair.Value.IsEnd && pair.Value.IsInTime)
                {
                    infoList.Add(pair.Value);
                }
            }
            var listShow = new List<ActivityInfo>();
            foreach (var item in Singleton<EDActivityManager>.Instance.ActivityKeyList)
            {
                var info = infoList.Find(t => t.ButtonName == item);
                if (info != null)
                    listShow.Add(info);
            }
            return listShow;
        }

        public ActivityInfo GetActivityInfo(string btn_name)
        {
            // Throws KeyNotFoundException when the button name was never added.
            return AllActivityDic[btn_name];
        }

        #region 存储相关

        /// <summary>
        /// 存储活动以及活动进度
        /// </summary>
        public void Save()
        {
            var commonSaveData = new EDActivityCommonSaveData();
            //存七日登陆
            commonSaveData.ActivityDay = (int) ActivityDay;
            commonSaveData.IsFirstBuyGet = IsFirstBuyGet;
            commonSaveData.activityKey = this.activityKey;
            commonSaveData.CurrentPlateTime = (int) Singleton<PurchaseActivityManager>.Instance.CurrentPlateTime;
            commonSaveData.SumDailyDiamond = (int) Singleton<PurchaseActivityManager>.Instance.DailyPurchaseSumValue;
            commonSaveData.SumDiamondTotalValue =
                (int) Singleton<PurchaseActivityManager>.Instance.PurchaseActivitySumValue;
            // Saved under "SevenDayActivity", with per-entry progress under
            // "SevenDayActivityInfo". Load and LoadServerData read back the same names.
            LocalSaveDataManager.Instance.SaveHeroData("SevenDayActivity", commonSaveData);
            var saveList = new List<EDActivitySaveData>();
            foreach (KeyValuePair<int, EDActivityInfo> pair in SevenDayLogInActivityDic)
            {
                saveList.Add(pair.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("SevenDayActivityInfo", saveList);

            // The same two objects are also passed to the server data manager, so local and server
            // copies match.
            Singleton<ServerDataManager>.Instance.SaveEDActivityData(commonSaveData, saveList);
        }


        /// <summary>
        /// The attribute belongs to Load; the doc comment between them does not change that.
        /// </summary>
        [SingletonData("LoadData", new string[] {})]

        /// <summary>
        /// 加载活动以及进度
        /// </summary>
        public void Load()
        {
            var commonSaveData = LocalSaveDataManager.Instance.LoadHeroData<EDActivityCommonSaveData>(
                "SevenDayActivity");
            // A null result means nothing was saved. In that case per-entry progress is not read
            // either.
            if (commonSaveData != null)
            {
                // Going through the setter pushes the saved day to every entry. RefreshActivity
                // below can then overwrite each saved entry's progress.
                this.ActivityDay = commonSaveData.ActivityDay;
                this.IsFirstBuyGet = commonSaveData.IsFirstBuyGet;
                this.activityKey = commonSaveData.activityKey;
                Singleton<PurchaseActivityManager>.Instance.CurrentPlateTime = (int) commonSaveData.CurrentPlateTime;
                Singleton<PurchaseActivityManager>.Instance.DailyPurchaseSumValue =
                    (int) commonSaveData.SumDailyDiamond;
                Singleton<PurchaseActivityManager>.Instance.PurchaseActivitySumValue =
                    (int) commonSaveData.SumDiamondTotalValue;
                var list = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("SevenDayActivityInfo");
                list.ForEach(t =>
                {
                    // The indexer throws when a saved ID is not in the table, so the table must be
                    // filled first by InitLocalData or InitNewHeroData.
                    SevenDayLogInActivityDic[t.ID].RefreshActivity(t);
                });
            }
        }

        /// <summary>
        /// 加载服务器数据
        /// </summary>
        /// <param name="data"></param>
        public void LoadServerData(JsonData data)
        {
            // Reads the same two records Save produces. Each one is held as JSON text under the
            // server's activityData object.
            var serverData = data["activityData"];
            if (serverData != null)
            {
                var commonSaveData =
                    JsonHelper.Deserialize<EDActivityCommonSaveData>(
                        serverData["SevenDayActivity"].ToString());
                this.ActivityDay = commonSaveData.ActivityDay;
                this.IsFirstBuyGet = commonSaveData.IsFirstBuyGet;
                this.activityKey = commonSaveData.activityKey;
                Singleton<PurchaseActivityManager>.Instance.CurrentPlateTime =
                    (int) commonSaveData.CurrentPlateTime;
                Singleton<PurchaseActivityManager>.Instance.DailyPurchaseSumValue =
                    (int) commonSaveData.SumDailyDiamond;
                Singleton<PurchaseActivityManager>.Instance.PurchaseActivitySumValue =
                    (int) commonSaveData.SumDiamondTotalValue;
                var list = JsonHelper.JsonToClasses<EDActivitySaveData>(
                    serverData["SevenDayActivityInfo"].ToString());
                list.ForEach(t =>
                {
                    SevenDayLogInActivityDic[t.ID].RefreshActivity(t);
                });
            }
        }

        /// <summary>
        /// The first row with an ID builds the entry. Each later row with that ID only adds a
        /// reward. For example, two rows with ID 1 give one entry with an added reward.
        /// </summary>
        private void AddDataToDic(EDActivityData data)
        {
            //先看是都已经添加过了该类型
            if (SevenDayLogInActivityDic.ContainsKey(data.ID))
            {
                //追加奖励
                SevenDayLogInActivityDic[data.ID].RewardList.Add(
                    new CommonRewardData(
                        (CommonRewardType) Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID,
                        data.RewardNum)
                    );
            }
            else
            {
                //新加类型
                SevenDayLogInActivityDic.Add(data.ID, new EDActivityInfo(data));
            }
        }

        //首冲奖励
        private void AddDataToDic(EDActivityData data, List<CommonRewardData> theList)
        {
            // Each call appends one reward with no check for ID or duplicates, so calling
            // SetActivityValue repeatedly depends on it clearing the list first.
            theList.Add(
                new CommonRewardData(
                    (CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID,
                    data.RewardNum)
                );
        }

        #endregion
    }
}
