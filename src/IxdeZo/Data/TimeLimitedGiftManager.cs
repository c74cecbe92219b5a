/*
 * Tracks a player's progress in several timed activities: privilege gifts, cumulative login days,
 * cumulative diamond spending and cumulative purchase money, plus reset hooks for the PvP and
 * power-rank activities. The constructor registers activity descriptors with EDActivityManager,
 * keyed by button name, and each descriptor points back to one of this class's Reset methods.
 * Reward rows from LocalData are grouped into per-ID dictionaries, while running totals live in
 * ObscuredInt fields and are copied into each entry's CurrentValue by the Set*Value methods.
 * Diamond, purchase and daily-refresh events update those totals and then call Save, which writes
 * locally and to ServerDataManager. Load and LoadFromServer overlay saved state only onto entries
 * already built from the tables, so InitLocalData must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    ///   <para>限时礼包管理器。</para>
    /// </summary>
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class TimeLimitedGiftManager : Singleton<TimeLimitedGiftManager>
    {
        /// <summary>
        /// Creates the four dictionaries empty; they are filled later by InitLocalData or
        /// InitNewHeroData. It also registers six activities with EDActivityManager, each storing a
        /// callback to the matching Reset method here.
        /// </summary>
        public TimeLimitedGiftManager()
        {
            AllTimeLimitedGiftDic = new Dictionary<int, TimeLimitedGift>();
            AllLoginInfo = new Dictionary<int, TimeLimitedLoginInfo>();
            AllConsumeInfo = new Dictionary<int, TimeLimitedConsumeInfo>();
            AllPurchaseInfo = new Dictionary<int, TimeLimitedPurchaseInfo>();

            // The button name is both the key in AllActivityDic and the string the Is* properties
            // look for in ActivityKeyList, so renaming it here would break those checks.
            PrivilegeGiftInfo privilegeGiftInfo = new PrivilegeGiftInfo();
            privilegeGiftInfo.ButtonName = "btn_priGift";
            privilegeGiftInfo.ResetDataCallBack = ResetPrivilegeGift;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(privilegeGiftInfo.ButtonName, privilegeGiftInfo);

            TimeLimitedLoginActivity loginActivity = new TimeLimitedLoginActivity();
            loginActivity.ButtonName = "btn_totalLogin";
            loginActivity.ResetDataCallBack = ResetLogin;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(loginActivity.ButtonName, loginActivity);

            TimeLimitedCostActivity costActivity = new TimeLimitedCostActivity();
            costActivity.ButtonName = "btn_totalCost";
            costActivity.ResetDataCallBack = ResetDiamondCost;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(costActivity.ButtonName, costActivity);

            TimeLimitedPurchaseActivity purchaseActivity = new TimeLimitedPurchaseActivity();
            purchaseActivity.ButtonName = "btn_purchaseBack";
            purchaseActivity.ResetDataCallBack = ResetMoneyUse;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(purchaseActivity.ButtonName, purchaseActivity);

            // The PvP and power-rank activities keep no per-entry data in this class, so their
            // reset callbacks only save here or delegate to EDTotalRankManager.
            TimeLimitedPvpAccoutActivity pvpAccountActivity = new TimeLimitedPvpAccoutActivity();
            pvpAccountActivity.ButtonName = "btn_pvpDamageRank";
            pvpAccountActivity.ResetDataCallBack = ResetPvpAccount;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(pvpAccountActivity.ButtonName, pvpAccountActivity);

            PowerRankAcitvity powerRankActivity = new PowerRankAcitvity();
            powerRankActivity.ButtonName = "btn_powerRank";
            powerRankActivity.ResetDataCallBack = ResetPowerRank;
            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(powerRankActivity.ButtonName, powerRankActivity);
        }

        /// <summary>
        /// Subscribes EventHandler to messages of the given type; InitEventListener passes "Data".
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        /// <summary>
        /// Handles two kinds of keys independently, so a single call can run at most one branch
        /// because the key strings differ.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            // Diamond changes are counted only while the "btn_totalCost" activity is listed as
            // active.
            if(key == "Diamond"&&IsInTotalCost)
            {
                // Both values are read as strings and parsed, so int.Parse throws if either hash
                // entry is missing or holds a non-integer.
                int num = int.Parse(hash["oldValue"].ToString());
                int num2 = int.Parse(hash["newValue"].ToString());
                // Only a decrease counts as spending. For example, old 500 and new 320 adds 180,
                // while an increase from 320 to 500 adds nothing but still saves and re-pushes the
                // unchanged total.
                if (num > num2)
                {
                    this.TotalCostDiamond +=(num - num2);
                }
                this.Save();
                SetTotalCostValue(this.TotalCostDiamond);
            }
            // Unlike the diamond branch, this branch runs whether or not the purchase activity is
            // listed. The hash's "newValue" must be a PurchaseBaseInfo, or the cast throws.
            if(key =="purchaseMonthCard"||key =="purchaseUltraCard"||key =="purchaseDiamond")
            {
                PurchaseBaseInfo item = (PurchaseBaseInfo)hash["newValue"];
                // The price is cast to int and added to the running money total, which is then
                // saved and copied into every purchase entry.
                TotalMoney += (int)item.Price;
                Save();
                SetTotalMoneyValue(TotalMoney);
            }
        }

        /// <summary>
        /// Each of these Is* properties is true exactly when EDActivityManager's ActivityKeyList
        /// contains the matching button name from the constructor.
        /// </summary>
        public bool IsInTotalPurchase
        {
            get { return Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_purchaseBack"); }
        }

        public bool IsInTotalCost
        {
            get { return Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_totalCost"); }
        }

        /// <summary>
        ///   <para>是否在累积登录类型活动中。</para>
        /// </summary>
        /// <value>The is in total day login.</value>
        public bool IsInTotalLogin
        {
            get { return Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_totalLogin"); }
        }

        /// <summary>
        ///   <para>是否在pvp账号战力总伤害中。</para>
        /// </summary>
        /// <value>The is in total pvp account.</value>
        public bool IsInTotalPvpAccount
        {
            get { return Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_pvpDamageRank"); }
        }

        /// <summary>
        ///   <para>是否有完成未领取的累计登录活动。</para>
        /// </summary>
        /// <value><c>true</c> if has new total login; otherwise, <c>false</c>.</value>
        public bool HasNewTotalLogin
        {
            // Returns true at the first entry that is completed and not yet received. An empty
            // dictionary yields false.
            get
            {
                using (Dictionary<int, TimeLimitedLoginInfo>.Enumerator enumerator = this.AllLoginInfo.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value.IsCompleted && !enumerator.Current.Value.IsReceived)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public bool HasNewTotalPurchase
        {
            // Uses the same first-match scan as HasNewTotalLogin, here over purchase entries.
            get
            {
                using (Dictionary<int, TimeLimitedPurchaseInfo>.Enumerator enumerator = this.AllPurchaseInfo.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value.IsCompleted && !enumerator.Current.Value.IsReceived)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        ///   <para>是否有完成未领取的累计消费活动。</para>
        /// </summary>
        /// <value><c>true</c> if has new total cost; otherwise, <c>false</c>.</value>
        public bool HasNewTotalConsume
        {
            // Uses the same first-match scan, here over consume entries.
            get
            {
                using (Dictionary<int, TimeLimitedConsumeInfo>.Enumerator enumerator = this.AllConsumeInfo.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value.IsCompleted && !enumerator.Current.Value.IsReceived)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        [SingletonData("NewHeroData", new string[] { })]
        public override void InitNewHeroData()
        {
            // InitLocalData already clears and fills the dictionaries. The lines below clear and
            // refill them again, this time through AddDataToDic for all four tables, so consume
            // and purchase rows sharing an ID merge their rewards instead of throwing.
            this.InitLocalData();
            this.TotalLoginDays = 0;
            this.TotalCostDiamond = 0;
            this.TotalMoney = 0;
            this.AllTimeLimitedGiftDic.Clear();
            this.AllLoginInfo.Clear();
            this.AllConsumeInfo.Clear();
            this.AllPurchaseInfo.Clear();

            // Every version counter is zeroed for a new hero, including PrivilegeGiftVersion.
            this.PvpAccountVersion = 0;
            this.LoginVersion = 0;
            this.CostDiamondVersion = 0;
            this.MoneyVersion = 0;
            this.PowerRankVersion = 0;
            this.SumupDiamondVersion = 0;
            this.DiamondPlateVersion = 0;
            this.SevenDayLoginVersion = 0;
            this.PrivilegeGiftVersion = 0;

            MonoSingleton<LocalData>.Instance.PrivilegeGiftList.ForEach(t => { AddDataToDic(t, AllTimeLimitedGiftDic); });
            MonoSingleton<LocalData>.Instance.TimeLimitedLoginData.ForEach(t => { AddDataToDic(t, AllLoginInfo); });
            MonoSingleton<LocalData>.Instance.TimeLimitedSumData.ForEach(t => { AddDataToDic(t, AllConsumeInfo); });
            MonoSingleton<LocalData>.Instance.TimeLimitedPurchaseData.ForEach(t => { AddDataToDic(t, AllPurchaseInfo); });
        }

        [SingletonData("InitEventListener", new string[] { })]
        public override void InitEventListener()
        {
            // Wires the four inputs that change totals: "Data" messages for diamonds and
            // purchases, the account reset event and the daily sign-up refresh for login days. The
            // server-message handler attached here has an empty body.
            this.Register("Data");
            AccountManager.Instance.ResetEvent += HandleTimeRelateEvent;
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += HandleOnServerMessageEvent;
            MonoSingleton<ServerManager>.Instance.DailySignUpRefreshServer += GoRefreshHandleTimeDaily;
        }

        private void HandleOnServerMessageEvent(string eventName, JsonData data)
        {
        }

        private void HandleTimeRelateEvent(JsonData data)
        {
            // The JsonData must carry a boolean "needRefreshSignUp". Login days grow by one only
            // when that flag is set and the login activity is active.
            bool isNeedRefresh = (bool)data["needRefreshSignUp"];
            if (isNeedRefresh && IsInTotalLogin)
            {
                // The count is incremented, then copied into every login entry, then persisted.
                // Calling Save first would store the entries' previous CurrentValue alongside the
                // new total.
                TotalLoginDays++;
                SetLoginDaysValue(TotalLoginDays);
                Save();
            }
        }

        private void GoRefreshHandleTimeDaily()
        {
            // Does the same one-day increment as HandleTimeRelateEvent, but without a payload
            // flag. Each activation of either handler adds a day.
            if (IsInTotalLogin)
            {
                TotalLoginDays++;
                SetLoginDaysValue(TotalLoginDays);
                Save();
            }
        }

        /// <summary>
        /// The attribute lists other managers' InitLocalData methods. The body itself reads only
        /// the LocalData tables.
        /// </summary>
        [SingletonData("Init", new[]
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
            // Clearing first makes the method repeatable. Without it, Dictionary.Add below would
            // throw on IDs left from an earlier run.
            this.AllTimeLimitedGiftDic.Clear();
            this.AllLoginInfo.Clear();
            this.AllConsumeInfo.Clear();
            this.AllPurchaseInfo.Clear();
            // Gift and login rows go through AddDataToDic, so several rows with one ID become one
            // entry with several rewards.
            MonoSingleton<LocalData>.Instance.PrivilegeGiftList.ForEach(t => { AddDataToDic(t, AllTimeLimitedGiftDic); });
            MonoSingleton<LocalData>.Instance.TimeLimitedLoginData.ForEach(t => { AddDataToDic(t, AllLoginInfo); });
            // Consume and purchase rows use Dictionary.Add directly, one entry per row. A repeated
            // ID in either table throws ArgumentException here rather than merging.
            MonoSingleton<LocalData>.Instance.TimeLimitedSumData.ForEach(t => { AllConsumeInfo.Add(t.ID, new TimeLimitedConsumeInfo(t)); });
            MonoSingleton<LocalData>.Instance.TimeLimitedPurchaseData.ForEach(t => { AllPurchaseInfo.Add(t.ID, new TimeLimitedPurchaseInfo(t)); });
        }

        /// <summary>
        ///   <para>月卡礼包重置。</para>
        /// </summary>
        public void ResetPrivilegeGift()
        {
            // Resets every privilege gift entry, then persists the whole manager state.
            foreach (var timeLimitedGift in AllTimeLimitedGiftDic)
            {
                timeLimitedGift.Value.Reset();
            }
            this.Save();
        }

        /// <summary>
        ///   <para>pvp账号战力重置。</para>
        /// </summary>
        public void ResetPvpAccount()
        {
            // Holds no PvP state to clear, so it only re-saves.
            this.Save();
        }

        /// <summary>
        ///   <para>累积登录重置。</para>
        /// </summary>
        public void ResetLogin()
        {
            // The total is zeroed before the entries are reset, so the SetLoginDaysValue call
            // pushes 0 into every entry before saving.
            TotalLoginDays = 0;
            foreach (var timeLimitedLoginInfo in AllLoginInfo)
            {
                timeLimitedLoginInfo.Value.Reset();
            }
            SetLoginDaysValue(TotalLoginDays);
            this.Save();
        }

        /// <summary>
        ///   <para>累积消费重置。</para>
        /// </summary>
        public void ResetDiamondCost()
        {
            // Consume entries are cleared with ResetCost rather than Reset; the diamond total goes
            // back to 0 and is pushed to every entry.
            TotalCostDiamond = 0;
            foreach (var timeLimitedConsumeInfo in AllConsumeInfo)
            {
                timeLimitedConsumeInfo.Value.ResetCost();
            }
            SetTotalCostValue(TotalCostDiamond);
            this.Save();
        }
        /// <summary>
        /// Zeroes the purchase-money total, resets each purchase entry, pushes 0 into them and
        /// saves.
        /// </summary>
        public void ResetMoneyUse()
        {
            TotalMoney = 0;
            foreach (var timeLimitedConsumeInfo in AllPurchaseInfo)
            {
                timeLimitedConsumeInfo.Value.Reset();
            }
            SetTotalMoneyValue(TotalMoney);
            this.Save();
        }

        /// <summary>
        ///   <para>战力排行重置。</para>
        /// </summary>
        public void ResetPowerRank()
        {
            // Delegates to EDTotalRankManager and saves that manager. Nothing in this class
            // changes or is saved.
            Singleton<EDTotalRankManager>.Instance.ResetPowerRankData();
            Singleton<EDTotalRankManager>.Instance.Save();
        }

        /// <summary>
        /// Every login entry receives the same running total. For example, with three login entries
        /// and a value of 5, all three get CurrentValue 5.
        /// </summary>
        public void SetLoginDaysValue(int value)
        {
            foreach (var loginInfo in AllLoginInfo)
            {
                loginInfo.Value.CurrentValue = value;
            }
        }

        /// <summary>
        /// Copies the money total into every purchase entry.
        /// </summary>
        public void SetTotalMoneyValue(int value)
        {
            foreach (var totalMoneyInfo in AllPurchaseInfo)
            {
                totalMoneyInfo.Value.CurrentValue = value;
            }
        }

        /// <summary>
        /// Copies the diamond-spent total into every consume entry.
        /// </summary>
        public void SetTotalCostValue(int value)
        {
            foreach (var totalCostInfo in AllConsumeInfo)
            {
                totalCostInfo.Value.CurrentValue = value;
            }
        }

        /// <summary>
        /// Writes totals and version counters under "CommonTimeLimitedActivity" and each
        /// dictionary's entries under its own key. It then hands the same objects to
        /// ServerDataManager in one call. The five key strings must match those read in Load and
        /// LoadFromServer.
        /// </summary>
        public void Save()
        {
            var giftData = new CommonTimeLimitedSaveClass();
            giftData.PrivilegeGiftVersion = PrivilegeGiftVersion;
            giftData.LoginVersion = LoginVersion;
            giftData.MoneyVersion = MoneyVersion;
            giftData.CostDiamondVersion = CostDiamondVersion;
            giftData.PvpAccountVersion = PvpAccountVersion;

            giftData.TotalLoginDays = TotalLoginDays;
            giftData.TotalCostDiamond = TotalCostDiamond;
            giftData.TotalMoney = TotalMoney;
            giftData.PowerRankVersion = PowerRankVersion;
            giftData.SumupDiamondVersion = SumupDiamondVersion;
            giftData.DiamondPlateVersion = DiamondPlateVersion;
            giftData.SevenDayLoginVersion = SevenDayLoginVersion;
            LocalSaveDataManager.Instance.SaveHeroData("CommonTimeLimitedActivity", giftData);

            // Entries are collected in dictionary enumeration order; Load matches them back by ID,
            // not by position.
            List<TimeLimitedGiftSaveData> list = new List<TimeLimitedGiftSaveData>();
            foreach (var gift in AllTimeLimitedGiftDic)
            {
                list.Add(gift.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("PrivilegeGift", list);

            List<EDActivitySaveData> loginList = new List<EDActivitySaveData>();
            foreach (var gift in AllLoginInfo)
            {
                loginList.Add(gift.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("TotalLogin", loginList);

            List<EDActivitySaveData> consumeList = new List<EDActivitySaveData>();
            foreach (var gift in AllConsumeInfo)
            {
                consumeList.Add(gift.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("TotalConsume", consumeList);
            List<EDActivitySaveData> purchaseList = new List<EDActivitySaveData>();
            foreach (var gift in AllPurchaseInfo)
            {
                purchaseList.Add(gift.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("TotalPurchase", purchaseList);
            Singleton<ServerDataManager>.Instance.SaveTimeLimitedGiftData(giftData, list, loginList, consumeList, purchaseList);
        }

        /// <summary>
        /// Restores totals from the local save, then overlays saved per-entry state. Each missing
        /// key (null) is skipped, leaving current values untouched.
        /// </summary>
        [SingletonData("LoadData", new string[] { })]
        public void Load()
        {
            var giftData = LocalSaveDataManager.Instance.LoadHeroData<CommonTimeLimitedSaveClass>("CommonTimeLimitedActivity");
            if (giftData != null)
            {
                PrivilegeGiftVersion = giftData.PrivilegeGiftVersion;
                LoginVersion = giftData.LoginVersion;
                MoneyVersion = giftData.MoneyVersion;
                CostDiamondVersion = giftData.CostDiamondVersion;
                PvpAccountVersion = giftData.PvpAccountVersion;

                TotalLoginDays = giftData.TotalLoginDays;
                TotalCostDiamond = giftData.TotalCostDiamond;
                TotalMoney = giftData.TotalMoney;
                PowerRankVersion = giftData.PowerRankVersion;
                SumupDiamondVersion = giftData.SumupDiamondVersion;
                DiamondPlateVersion = giftData.DiamondPlateVersion;
                SevenDayLoginVersion = giftData.SevenDayLoginVersion;
            }

            List<TimeLimitedGiftSaveData> list = LocalSaveDataManager.Instance.LoadHeroDataList<TimeLimitedGiftSaveData>("PrivilegeGift");
            if (list != null)
            {
                foreach (var timeLimitedGiftSaveData in list)
                {
                    // Saved records whose ID is not in the current tables are dropped silently, so
                    // entries must already exist from InitLocalData.
                    if (AllTimeLimitedGiftDic.ContainsKey(timeLimitedGiftSaveData.ID))
                    {
                        AllTimeLimitedGiftDic[timeLimitedGiftSaveData.ID].RefreshSaveData(timeLimitedGiftSaveData);
                    }
                }
            }

            List<EDActivitySaveData> loginList = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("TotalLogin");
            if (loginList != null)
            {
                foreach (var timeLimitedLoginInfo in loginList)
                {
                    if (AllLoginInfo.ContainsKey(timeLimitedLoginInfo.ID))
                    {
                        AllLoginInfo[timeLimitedLoginInfo.ID].RefreshActivity(timeLimitedLoginInfo);
                    }
                }
            }

            List<EDActivitySaveData> consumeList = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("TotalConsume");
            if (consumeList != null)
            {
                foreach (var timeLimitedConsumeInfo in consumeList)
                {
                    if (AllConsumeInfo.ContainsKey(timeLimitedConsumeInfo.ID))
                    {
                        AllConsumeInfo[timeLimitedConsumeInfo.ID].RefreshActivity(timeLimitedConsumeInfo);
                    }
                }
            }

            List<EDActivitySaveData> purchaseList = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("TotalPurchase");
            if(purchaseList !=null)
            {
                foreach (EDActivitySaveData saveData in purchaseList)
                {
                    if(AllPurchaseInfo.ContainsKey(saveData.ID))
                    {
                        AllPurchaseInfo[saveData.ID].RefreshActivity(saveData);
                    }
                }
            }
            // The restored totals are pushed into every entry last, which also covers entries that
            // had no saved record.
            SetLoginDaysValue(TotalLoginDays);
            SetTotalCostValue(TotalCostDiamond);
            SetTotalMoneyValue(TotalMoney);
        }

        public void LoadFromServer(JsonData data)
        {
            // Mirrors Load but reads one server JSON object holding the same five sub-keys.
            // Nothing changes when "timeLimitedGift" is absent.
            var Data = data["timeLimitedGift"];
            if (Data != null)
            {
                // Totals and versions are taken unconditionally once the block exists; only the
                // four lists are null-checked.
                var giftData = JsonHelper.Deserialize<CommonTimeLimitedSaveClass>(Data["CommonTimeLimitedActivity"].ToString());
                PrivilegeGiftVersion = giftData.PrivilegeGiftVersion;
                LoginVersion = giftData.LoginVersion;
                MoneyVersion = giftData.MoneyVersion;
                CostDiamondVersion = giftData.CostDiamondVersion;
                PvpAccountVersion = giftData.PvpAccountVersion;

                TotalLoginDays = giftData.TotalLoginDays;
                TotalCostDiamond = giftData.TotalCostDiamond;
                TotalMoney = giftData.TotalMoney;
                PowerRankVersion = giftData.PowerRankVersion;
                SumupDiamondVersion = giftData.SumupDiamondVersion;
                DiamondPlateVersion = giftData.DiamondPlateVersion;
                SevenDayLoginVersion = giftData.SevenDayLoginVersion;

                // Uses the same ID-matched overlay as Load: records for IDs absent from the
                // dictionaries are ignored.
                List<TimeLimitedGiftSaveData> list = JsonHelper.JsonToClasses<TimeLimitedGiftSaveData>(Data["PrivilegeGift"].ToString());
                if (list != null)
                {
                    foreach (var timeLimitedGiftSaveData in list)
                    {
                        if (AllTimeLimitedGiftDic.ContainsKey(timeLimitedGiftSaveData.ID))
                        {
                            AllTimeLimitedGiftDic[timeLimitedGiftSaveData.ID].RefreshSaveData(timeLimitedGiftSaveData);
                        }
                    }
                }

                List<EDActivitySaveData> loginList = JsonHelper.JsonToClasses<EDActivitySaveData>(Data["TotalLogin"].ToString());
                if (loginList != null)
                {
                    foreach (var timeLimitedLoginInfo in loginList)
                    {
                        if (AllLoginInfo.ContainsKey(timeLimitedLoginInfo.ID))
                        {
                            AllLoginInfo[timeLimitedLoginInfo.ID].RefreshActivity(timeLimitedLoginInfo);
                        }
                    }
                }

                List<EDActivitySaveData> consumeList = JsonHelper.JsonToClasses<EDActivitySaveData>(Data["TotalConsume"].ToString());
                if (consumeList != null)
                {
                    foreach (var timeLimitedConsumeInfo in consumeList)
                    {
                        if (AllConsumeInfo.ContainsKey(timeLimitedConsumeInfo.ID))
                        {
                            AllConsumeInfo[timeLimitedConsumeInfo.ID].RefreshActivity(timeLimitedConsumeInfo);
                        }
                    }
                }
                List<EDActivitySaveData> purchaseList = JsonHelper.JsonToClasses<EDActivitySaveData>(Data["TotalPurchase"].ToString());
                if (purchaseList != null)
                {
                    foreach (var timeLimitedPurchaseInfo in purchaseList)
                    {
                        if (AllPurchaseInfo.ContainsKey(timeLimitedPurchaseInfo.ID))
                        {
                            AllPurchaseInfo[timeLimitedPurchaseInfo.ID].RefreshActivity(timeLimitedPurchaseInfo);
                        }
                    }
                }
                // Re-pushes the totals after the overlay, as Load does.
                SetLoginDaysValue(TotalLoginDays);
                SetTotalCostValue(TotalCostDiamond);
                SetTotalMoneyValue(TotalMoney);
            }
        }

        /// <summary>
        /// The first row with a given ID creates the entry from that row. Later rows with the same
        /// ID only append a reward. For example, rows (ID 3, reward A) and (ID 3, reward B) yield
        /// one entry whose RewardList gains B.
        /// </summary>
        private void AddDataToDic(TimeLimitedGiftData data, Dictionary<int, TimeLimitedGift> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                // RewardType is a string parsed by Enum.Parse, which throws if it is not a
                // CommonRewardType member name.
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new TimeLimitedGift(data));
            }
        }

        /// <summary>
        /// Uses the same merge-by-ID rule for login entries.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, TimeLimitedLoginInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new TimeLimitedLoginInfo(data));
            }
        }

        /// <summary>
        /// Uses the same merge-by-ID rule for consume entries; InitLocalData does not use this
        /// overload.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, TimeLimitedConsumeInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new TimeLimitedConsumeInfo(data));
            }
        }

        /// <summary>
        /// Uses the same merge-by-ID rule for purchase entries; InitLocalData does not use this
        /// overload.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, TimeLimitedPurchaseInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID))
            {
                theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
            } else
            {
                theDic.Add(data.ID, new TimeLimitedPurchaseInfo(data));
            }
        }

        /// <summary>
        /// ObscuredInt keeps the value in an encoded form in memory and converts implicitly to and
        /// from int, so the ++ and += updates above work unchanged. TotalLoginDays is raised by the
        /// daily handlers and zeroed by ResetLogin.
        /// </summary>
        public ObscuredInt TotalLoginDays;

        /// <summary>
        /// TotalCostDiamond accumulates diamond decreases while the cost activity is active.
        /// TotalMoney accumulates purchase prices.
        /// </summary>
        public ObscuredInt TotalCostDiamond;
        public ObscuredInt TotalMoney;

        /// <summary>
        /// The version counters are zeroed for a new hero and round-tripped through Save, Load and
        /// LoadFromServer. Nothing else in this class reads them.
        /// </summary>
        public ObscuredInt PvpAccountVersion;
        public ObscuredInt LoginVersion;
        public ObscuredInt CostDiamondVersion;
        public ObscuredInt MoneyVersion;
        public ObscuredInt PowerRankVersion;
        public ObscuredInt SumupDiamondVersion;
        public ObscuredInt DiamondPlateVersion;
        public ObscuredInt SevenDayLoginVersion;
        public ObscuredInt PrivilegeGiftVersion;

        /// <summary>
        /// Each dictionary is keyed by the row ID from its LocalData table and holds one entry per
        /// distinct ID.
        /// </summary>
        public Dictionary<int, TimeLimitedGift> AllTimeLimitedGiftDic;

        public Dictionary<int, TimeLimitedLoginInfo> AllLoginInfo;

        public Dictionary<int, TimeLimitedConsumeInfo> AllConsumeInfo;

        public Dictionary<int, TimeLimitedPurchaseInfo> AllPurchaseInfo;
    }
}
