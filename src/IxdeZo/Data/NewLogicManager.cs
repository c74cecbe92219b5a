/*
 * Tracks which game features have something new or claimable, the red-dot state the UI shows.
 * Update methods recompute a feature's state from the current hero and other managers, store it in
 * public flags and lists where the feature has any, and then broadcast a string key through
 * NewLogicEvent so subscribers can redraw. Other features expose their state only through getters
 * that are evaluated at each read. EventHandler is registered for "Data" and "Stage" messages and
 * maps each incoming key onto the matching updates, while Refresh runs most of them in one pass.
 * Stored flags keep their value until their update runs again.
 */
using IxdeZo.Misc;
using FensaVel;
using FensaVel.Guider;
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace IxdeZo.Data
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class NewLogicManager : Singleton<NewLogicManager>
    {
        /// <summary>
        /// Subscribers receive the key of the update that fired, such as "NewEquipDataChange", and
        /// decide for themselves what to re-read. The xLua CSharpCallLua attribute lets Lua
        /// functions be converted to this delegate, so Lua code can subscribe too.
        /// </summary>
        [XLua.CSharpCallLua]
        public delegate void NewLogicEventHandler(string key);

        /// <summary>
        /// Backing multicast delegate for NewLogicEvent. It is null while nobody is subscribed,
        /// which is why OnNewLogicEvent checks it before invoking.
        /// </summary>
        private NewLogicEventHandler newLogicEventHandlers;
        public bool HaveNewEquip;
        /// <summary>
        /// Replaced with a new list on every UpdateEquipLogicData, so code that keeps a reference
        /// to an earlier list sees it emptied rather than refreshed.
        /// </summary>
        public List<EquipInfo> NewEquipList;
        /// <summary>
        /// One entry per distinct equip position that holds at least one new bag item, in the order
        /// those items first appear in the bag.
        /// </summary>
        public List<EquipPos> NewEquipPosList;
        public bool HaveNewActivate;
        public bool HaveNewRefine;
        public List<EquipPos> RefinePosList;
        public bool HaveNewMakeEquip;
        public bool HaveNewGenius;
        public bool HaveAvailableGenius;
        /// <summary>
        /// GeniusToLevelUp holds owned geniuses that can level up, GeniusToUnlock holds geniuses
        /// the hero lacks that report IsLevelUpAvailable, and AvailableGeniusList holds owned
        /// geniuses that are not equipped. UpdateGeniusLogicData rebuilds all three.
        /// </summary>
        public List<GeniusInfo> GeniusToLevelUp;
        public List<GeniusInfo> GeniusToUnlock;
        public List<GeniusInfo> AvailableGeniusList;
        public bool HaveNewSkill;
        public List<SkillInfo> SkillToLevelUp;
        public List<SkillInfo> SkillToUnlock;
        public bool HaveNewFashion;
        public List<FashionPos> NewFashionPos;
        /// <summary>
        /// This class only reads it, inside HasNewActivity, so its value is whatever other code
        /// last stored.
        /// </summary>
        public bool HaveNewHotActivity;
        /// <summary>
        /// HasNewGuild and HasNewWorld are stored by UpdateGuildLogicData and UpdateWorldLogicData.
        /// IsCastleNew reads HasNewGuild, so it reflects the last guild update rather than live
        /// guild state.
        /// </summary>
        public bool HasNewGuild;
        public bool HasNewWorld;
        public bool HasNewChestInBigMap;

        public event NewLogicEventHandler NewLogicEvent
        {
            add
            {

                NewLogicEventHandler newLogicEventHandler;
                // Lock-free add: read the current delegate, build a combined copy, and swap it in
                // only if the field still holds what was read. If another thread changed the field
                // in between, CompareExchange returns the newer value and the loop retries with
                // it, so no concurrent subscription is lost.
                NewLogicEventHandler current = newLogicEventHandlers;
                do
                {
                    newLogicEventHandler = current;
                    current = System.Threading.Interlocked.CompareExchange(ref newLogicEventHandlers, (NewLogicEventHandler)System.Delegate.Combine(newLogicEventHandler, value), current);
                } while (current != newLogicEventHandler);

            }
            remove
            {

                NewLogicEventHandler newLogicEventHandler;
                // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler
                // that is not subscribed leaves the delegate unchanged, so the loop ends after one
                // pass.
                NewLogicEventHandler current = newLogicEventHandlers;
                do
                {
                    newLogicEventHandler = current;
                    current = System.Threading.Interlocked.CompareExchange(ref newLogicEventHandlers, (NewLogicEventHandler)System.Delegate.Remove(newLogicEventHandler, value), current);
                } while (current != newLogicEventHandler);

            }

        }

        public NewLogicManager()
        {
            // Every list starts empty, so readers that run before the first update see empty lists
            // instead of null.
            NewEquipList = new List<EquipInfo>();
            NewEquipPosList = new List<EquipPos>();
            RefinePosList = new List<EquipPos>();
            GeniusToLevelUp = new List<GeniusInfo>();
            GeniusToUnlock = new List<GeniusInfo>();
            AvailableGeniusList = new List<GeniusInfo>();
            SkillToLevelUp = new List<SkillInfo>();
            SkillToUnlock = new List<SkillInfo>();
            NewFashionPos = new List<FashionPos>();
        }

        public void AddEventListener(NewLogicEventHandler handler)
        {
            // Subscribing the same handler twice makes it run twice per event, and each
            // RemoveEventListener call takes one copy away. This follows from how Delegate.Combine
            // and Delegate.Remove work.
            this.NewLogicEvent += handler;
        }

        public void RemoveEventListener(NewLogicEventHandler handler)
        {

            this.NewLogicEvent -= handler;
        }

        public void OnNewLogicEvent(string key)
        {

            // Handlers run synchronously, in subscription order, on the caller's thread. An
            // exception from one handler stops the rest and propagates back into the Update method
            // that raised the event.
            if (newLogicEventHandlers != null)
            {
                newLogicEventHandlers(key);
            }
        }
        // 用于判定文明是否有小红点
        public bool IsCastleNew
        {
            // Merges many feature checks into one red dot. Below max stage 16 nothing shows:
            // MaxStage 15 returns false, while 16 goes on to the checks. Card and VIP rewards
            // count only while purchasing is open. Most terms are getters evaluated now.
            // HaveNewGenius, HaveAvailableGenius and HasNewGuild are stored fields, so they
            // reflect their last update. The || chain stops at the first true term, so later
            // getters are not evaluated.
            get
            {
                if (Singleton<GameStatisticsData>.Instance.MaxStage <= 15) return false;
                return
                    hasNewSign ||
                    HasNewApply ||
                    HasNewStoreReward ||
                    HasNewPetDrawing ||
                    HasNewActivity ||
                    ((bool)HasNewCard && Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen) ||
                    (((bool)HasNewOfflineReward || (bool)HasNewHappySeven || (bool)HaveNewGenius || (bool)HaveAvailableGenius || (bool)HasNewGuild))||
                    ((bool)HasNewVipReward && Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen) ||
                    (bool)HasFriendsReward;
            }
        }
        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            // Subscribes EventHandler to both message types, so every message of either type goes
            // through the same key dispatch.
            this.Register("Data");
            this.Register("Stage");
        }

        public void Refresh()
        {
            // Runs the feature updates one after another, and each raises its own key. A full
            // refresh therefore fires up to twenty events; UpdateArtifactLogicData stays silent
            // while its module is locked. The guild, pet, jewel and privilege updates are not
            // included here, so they run only from EventHandler or from direct calls.
            this.UpdateEquipLogicData();
            this.UpdateRefineLogicData();
            this.UpdateMakeEquipLogicData();
            this.UpdateSkillLogicData();
            this.UpdateGeniusLogicData();
            this.UpdateMailLogicData();
            this.UpdateArtifactLogicData();
            this.UpdateAttriLogicData();
            this.UpdateBagFullLogicData();
            this.UpdateUpgradeLogicData();
            this.UpdateTaskLogicData();
            this.UpdateStoreLogicData();
            this.UpdateSignLogicData();
            this.UpdateFriendLogicData();
            this.UpdateMailLogicData();
            this.UpdateActivityLogicData();
            this.UpdateCardLogicdata();
            this.UpdateFashionLogicData();
            this.UpdateBigMapChestNew();
            this.UpdateWorldLogicData();
        }
        
        public bool IsBagFull
        {
            get
            {
                // True once the bag holds as many equips as its capacity, for example 50 of 50.
                // Counts above capacity also give true.
                return (User.Me.CurHero.BagEquipList.Count >= User.Me.CurHero.BagCapacity);
            }
        }

        public bool HasAvailableJewelBag
        {
            get
            {
                // Adds the held counts of seven item ids and needs the sum to exceed 2. Three of
                // any mix, say 1, 1 and 1, gives true, while a total of two gives false.
                return Singleton<ItemManager>.Instance.GetItemNumById(26) + Singleton<ItemManager>.Instance.GetItemNumById(27) + Singleton<ItemManager>.Instance.GetItemNumById(35) + Singleton<ItemManager>.Instance.GetItemNumById(36) + Singleton<ItemManager>.Instance.GetItemNumById(37) + Singleton<ItemManager>.Instance.GetItemNumById(38) + Singleton<ItemManager>.Instance.GetItemNumById(39) > 2;
            }
        }

        /// <summary>
        /// Rebuilds the new-equip list and the position list from the bag's IsNew flags, then
        /// raises "NewEquipDataChange". No module unlock is checked.
        /// </summary>
        public void UpdateEquipLogicData()
        {
            #region UpdateEquipLogicData 逻辑说明
            //UpdateEquipLogicData 逻辑说明：
            //1.获得新装备时（包括战斗，拖拽等方式）添加被标记为：EquipInfo.isNew  的Equip，HaveNewEquip 置为true；
            //2.打开装备界面或背包装备界面时（FetchAvatarView.ShowNewEquipForClick 和FetchBagView.ShowNewEquipForClick），
            //    EquipInfo.isNew置为false（表示装备已查看），同时精灵小头像点击不再播放特殊动画，计算当前EquipInfo.isNew为true的装备数，如果大于0则HaveNewEquip保持为true（小头像依然会有小红点）
            //    否则HaveNewEquip置为false，之后可通过new logic handler跟踪
            #endregion
            this.NewEquipList.Clear();
            this.NewEquipPosList.Clear();
            // FindAll returns a new list of the bag items whose IsNew is true, and that list
            // replaces NewEquipList. The Clear above therefore empties the previous list object
            // before it is dropped.
            this.NewEquipList = User.Me.CurHero.BagEquipList.FindAll(
                    delegate (EquipInfo equip) { bool isNew = true; return (equip.IsNew == isNew); }
                );
            this.HaveNewEquip = (NewEquipList.Count > 0) ? true : false;
            // Positions are kept distinct through Contains. Two new items in one position and one
            // in another give two entries, and HaveNewEquip is true because three items matched.
            foreach (EquipInfo equipInfo in NewEquipList)
            {
                if (!NewEquipPosList.Contains(equipInfo.EquipPosition))
                {
                    NewEquipPosList.Add(equipInfo.EquipPosition);
                }
            }
            this.OnNewLogicEvent("NewEquipDataChange");
        }

        public void UpdateBagFullLogicData()
        {
            // This update stores no state. IsBagFull is a getter, so the event only tells
            // listeners to re-read it.
            this.OnNewLogicEvent("BagFullLogic");
        }

        /// <summary>
        /// 更新遗物激活逻辑数据
        /// </summary>
        public void UpdateArtifactLogicData()
        {
            // The flag is reset first, so a locked Artifact module leaves it false. The early
            // return also skips the event, so listeners hear nothing while the module is locked.
            this.HaveNewActivate = false;
            if (!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Artifact)) { return; }
            // Stops at the first artifact that can be activated or doubled, since one is enough
            // for the flag.
            foreach (ArtifactInfo ai in User.Me.CurHero.ArtifactList)
            {
                if (ai.CanActivate || ai.CanDouble)
                {
                    this.HaveNewActivate = true; break;
                }
            }
            this.OnNewLogicEvent("NewArtifactDataChange");
        }
        /// <summary>
        /// 更新强化逻辑数据
        /// </summary>
        public void UpdateRefineLogicData()
        {
            // The flag and list are reset before the unlock check. When Refine is locked both stay
            // empty, and the event still fires.
            this.HaveNewRefine = false;
            this.RefinePosList.Clear();
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Refine))
            {
                foreach (KeyValuePair<EquipPos, RefineInfo> kvp in User.Me.CurHero.PosRefineData)
                {
                    // A position counts only if its refine can level up, something is equipped
                    // there, and IsOverHeroLevel is false. Dictionary keys are distinct, so each
                    // qualifying position is added once.
                    if (kvp.Value.CanLevelUp && User.Me.CurHero.EquipedList[kvp.Key] != null && !kvp.Value.IsOverHeroLevel)
                    {
                        this.HaveNewRefine = true;
                        this.RefinePosList.Add(kvp.Key);
                    }
                }
            }
            this.OnNewLogicEvent("NewRefineDataChange");
        }
        /// <summary>
        /// 更新锻造逻辑数据
        /// </summary>
        public void UpdateMakeEquipLogicData()
        {
            // Not gated on any module. Scans the make-equip dictionary values, skips null entries
            // and stops at the first item flagged new.
            this.HaveNewMakeEquip = false;
            foreach (EquipInfo equipInfo in User.Me.CurHero.MakeEquipList.Values)
            {
                if (equipInfo != null && equipInfo.IsNew)
                {
                    this.HaveNewMakeEquip = true;
                    break;
                }
            }
            this.OnNewLogicEvent("NewMakeEquipDataChange");
        }
        /// <summary>
        /// 更新天赋逻辑数据
        /// </summary>
        public void UpdateGeniusLogicData()
        {
            // All outputs are reset first, so a locked Genius module leaves them false and empty.
            // The event fires either way.
            this.HaveNewGenius = false;
            this.HaveAvailableGenius = false;
            this.GeniusToLevelUp.Clear();
            this.GeniusToUnlock.Clear();
            this.AvailableGeniusList.Clear();
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Genius))
            {
                foreach (GeniusInfo getGeniusInfo in User.Me.CurHero.GeniusList)
                {
                    // An owned genius can land in both GeniusToLevelUp and AvailableGeniusList,
                    // when it can level up and is not equipped.
                    if (getGeniusInfo.IsLevelUpAvailable)
                    {
                        this.HaveNewGenius = true;
                        this.GeniusToLevelUp.Add(getGeniusInfo);
                    }
                    if (!getGeniusInfo.IsEquiped)
                    {
                        AvailableGeniusList.Add(getGeniusInfo);
                    }
                }
                foreach (GeniusInfo anyGeniusInfo in Singleton<GeniusManager>.Instance.AllGeniusList)
                {

                    // Geniuses the hero lacks, taken from the full list, go to GeniusToUnlock when
                    // they report IsLevelUpAvailable, and this also raises HaveNewGenius.
                    if (!User.Me.CurHero.ContainsGenius(anyGeniusInfo) && anyGeniusInfo.IsLevelUpAvailable)
                    {
                        this.HaveNewGenius = true;
                        this.GeniusToUnlock.Add(anyGeniusInfo);
                    }
                }
                //检查
                int checkTimes = 0;
                // Slots are indexed from 1 through UnlockedGeniusNum inclusive, and each null slot
                // counts as one empty slot.
                for (int i = 1; i <= User.Me.CurHero.UnlockedGeniusNum; i++)
                {
                    if (User.Me.CurHero.GeniusSlotInfo[i] == null)
                    {
                        checkTimes += 1;
                    }
                }
                // HaveAvailableGenius needs at least one empty slot and enough unequipped geniuses
                // to fill every empty slot. Two empty slots with three unequipped geniuses give
                // true. Two empty slots with one unequipped genius give false. No empty slots give
                // false.
                if (checkTimes <= AvailableGeniusList.Count&&checkTimes>0)
                {
                    this.HaveAvailableGenius = true;
                }
            }
            this.OnNewLogicEvent("NewGeniusLogicDataChange");
        }
        /// <summary>
        /// 更新技能逻辑数据
        /// </summary>
        public void UpdateSkillLogicData()
        {
            // Same reset-then-check pattern as the genius update. A locked Skill module leaves the
            // flag false and the lists empty, but the event is still raised.
            this.HaveNewSkill = false;
            this.SkillToLevelUp.Clear();
            this.SkillToUnlock.Clear();
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Skill))
            {
                foreach (SkillInfo getSkillInfo in User.Me.CurHero.SkillList)
                {
                    // Only skills the hero has selected count for level-up, and only while their
                    // IsOverHeroLevel is false.
                    if (getSkillInfo.CanLevelUp && getSkillInfo.IsSelect && !getSkillInfo.IsOverHeroLevel)
                    {
                        this.HaveNewSkill = true;
                        this.SkillToLevelUp.Add(getSkillInfo);
                    }
                }
                // Unlock candidates come from every skill of the hero's type. Skills the hero
                // already has are skipped.
                List<SkillInfo> list = Singleton<SkillManager>.Instance.GetHeroAllSkillList(User.Me.CurHero.HeroType);
                foreach (SkillInfo anySkillInfo in list)
                {
                    if (!User.Me.CurHero.ContainsSkill(anySkillInfo) && anySkillInfo.CanUnlock)
                    {
                        this.HaveNewSkill = true;
                        this.SkillToUnlock.Add(anySkillInfo);
                    }
                }
            }
            this.OnNewLogicEvent("NewSkillLogicDataChange");
        }

        public bool HaveNewAttriPoint
        {
            get
            {
                // Computed at each read, and false while the Attribute module is locked. Otherwise
                // spare points plus unsaved points must be positive; for example, 0 spare and 3
                // unsaved gives true.
                if (!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Attribute))
                {
                    return false;
                }
                else
                {
                    return (User.Me.CurHero.LeftAttribute + User.Me.CurHero.UnSavedAttriNum) > 0;
                }
            }
        }
        /// <summary>
        /// 更新属性逻辑数据
        /// </summary>
        public void UpdateAttriLogicData()
        {
            #region 更新属性逻辑数据 逻辑说明
            //UpdateAttriLogicData逻辑说明：
            //1.判定英雄升级，洗炼，洗炼确认的时候触发属性页数据监测；
            //2.打开属性页面界面时,继续监测属性点的增减变化，触发输出;

            #endregion
            this.OnNewLogicEvent("NewAttriLogicDataChange");
        }
        /// <summary>
        /// 更新升阶逻辑数据
        /// </summary>
        public bool IsUpgradeAvailable
        {
            get
            {
                // True only when the upgrade manager reports an upgrade and also reports that the
                // maximum is not yet reached.
                return Singleton<UpgradeManager>.Instance.IsUpgradeAvailable && !Singleton<UpgradeManager>.Instance.IsMax;
            }
        }
        public void UpdateUpgradeLogicData()
        {
            // Fired on every message EventHandler receives, because that handler calls this update
            // unconditionally.
            this.OnNewLogicEvent("NewUpgrade");
        }
        /// <summary>
        /// 更新任务逻辑数据
        /// </summary>
        public bool HasAvailableTask
        {
            get
            { 
                return this.AvailableTaskNum > 0;
            }
        }
        public int AvailableTaskNum
        {
            get
            {
                // Sums the achievement and daily counts. For example, 2 achievements and 1 daily
                // give 3, so HasAvailableTask is true.
                return Singleton<EDTaskManager>.Instance.AchievementAvailableNum+Singleton<EDTaskManager>.Instance.DailyAvailableNum;
            }
        }
        public bool HasNewHappySeven
        {
            get
            {
                // Three outcomes. If the seven-day feature is closed, the result is false. If its
                // activity part is closed while the feature stays open, the result is true.
                // Otherwise the getter searches for an entry that is already open on the current
                // day, completed and not yet received.
                if (Singleton<HappySevenDayManager>.Instance.IsSevenDayClose)
                {
                    return false;
                }
                else if (Singleton<HappySevenDayManager>.Instance.IsActivityClose && !Singleton<HappySevenDayManager>.Instance.IsSevenDayClose)
                {
                    return true;
                }
                else
                {
                    HappySevenActivityInfo temp = Singleton<HappySevenDayManager>.Instance.AllHappySevenActivityInfo.Find(delegate (HappySevenActivityInfo t)
                    {
                        // An entry with OpenDay 3 counts on day 3 or later. On day 2 it is
                        // ignored, even if it is completed.
                        return (t.OpenDay <= Singleton<HappySevenDayManager>.Instance.OpenDay) && (t.IsCompleted) && (!t.IsReceived) && (!Singleton<HappySevenDayManager>.Instance.IsActivityClose);
                    });
                    if (temp == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }
        public void UpdateTaskLogicData()
        {
            // Like UpdateUpgradeLogicData, this is fired for every incoming message.
            this.OnNewLogicEvent("NewTaskGet");
        }
        /// <summary>
        /// 更新商店逻辑数据
        /// </summary>
        public bool HasNewStoreReward
        {
            get
            {
                // True when IsTodayFree is set or IsTenFreeGet is not, and only once the Genius
                // module is unlocked.
                return ((bool)Singleton<GeniusStoreManager>.Instance.IsTodayFree || !Singleton<GeniusStoreManager>.Instance.IsTenFreeGet)&&Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Genius);
            }
        }
        public bool HasNewPetDrawing
        {
            get
            {
                // Needs both IsDrawingOnceFree and an unlocked PetCommon module.
                return Singleton<PetDrawingManager>.Instance.IsDrawingOnceFree&&Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon);
            }
        }
        public void UpdateStoreLogicData()
        {
            this.OnNewLogicEvent("NewStoreReward");
        }
        /// <summary>
        /// 更新好友逻辑数据
        /// </summary>
        public bool HasFriendsReward
        {
            get
            {
                bool flag = false;
                // With no friend-coin receive times left there is no dot, whatever friends have
                // pending.
                if (Singleton<DailyDataManager>.Instance.LeftFriCoinReceiveTime <= 0)
                {
                    return false;
                }
                // Stops at the first friend whose ReceiveState is Available.
                foreach (FriendInfo fInfo in Singleton<FriendsManager>.Instance.FriendsList)
                {
                    if (fInfo.ReceiveState == ReceiveState.Available)
                    {
                        flag = true;
                        break;
                    }
                }
                return flag;
            }
        }
        public bool HasNewApply
        {
            get
            {
                // Any pending friend request counts, and an empty request list gives false.
                return Singleton<FriendsManager>.Instance.FriendRequestList.Count > 0;
            }
        }
        public void UpdateFriendLogicData()
        {
            this.OnNewLogicEvent("NewFriend");
        }
        /// <summary>
        /// 更新时装逻辑数据
        /// </summary>
        public void UpdateFashionLogicData()
        {
            // Mirrors UpdateEquipLogicData for fashion. The matching items go into a local list,
            // and only their distinct positions are kept in NewFashionPos.
            this.NewFashionPos.Clear();
            List<FashionInfo> list = User.Me.CurHero.BagFashionList.FindAll(
                    delegate (FashionInfo fashion) { bool isNew = true; return (fashion.IsNew == isNew); }
                );
            this.HaveNewFashion = (list.Count > 0) ? true : false;
            foreach (FashionInfo fashionInfo in list)
            {
                if (!NewFashionPos.Contains(fashionInfo.FaPosition))
                {
                    NewFashionPos.Add(fashionInfo.FaPosition);
                }
            }
            this.OnNewLogicEvent("NewFashionDataChange");
        }
        /// <summary>
        /// 更新签到逻辑数据
        /// </summary>
        public bool hasNewSign
        {
            get
            {
                return Singleton<SignUpManager>.Instance.isSignUpAvailable;
            }
        }
        public void UpdateSignLogicData()
        {
            this.OnNewLogicEvent("NewSignGet");
        }
        /// <summary>
        /// 更新邮件逻辑数据
        /// </summary>
        public bool hasNewMail
        {
            get
            {
                // True only when the box reports new mail and at least one listed mail is
                // unreceived. An empty list gives false even if IsNewMailInBox is set.
                foreach (MailData m in Singleton<MailBoxManager>.Instance.CurrentMailDataList)
                {
                    if (!m.IsReceived && Singleton<MailBoxManager>.Instance.IsNewMailInBox)
                       return true;
                }
                return false;
            }
        }
        public void UpdateMailLogicData()
        {
            this.OnNewLogicEvent("NewMail");
        }
        /// <summary>
        /// 更新活动逻辑数据
        /// </summary>
        public bool HasNewActivity
        {
            get
            {
                // True when any of fourteen activity checks holds. They are evaluated left to
                // right and evaluation stops at the first true. Ten of those getters also require
                // their button key in ActivityKeyList, so such an activity shows no dot while its
                // key is missing. The three time-limited gift checks use the gift manager's own
                // in-period flags instead. HaveNewHotActivity is a stored field, not a check run
                // here.
                return HasNewFirstBuy || HasNewSevenDay || HasNewPlate || HasNewSumUp||
                    HasNewDailyDiamond || HasNewPrivilegePlate || HasNewTotalPurchase || HasNewTotalLogin ||
                    HasNewFund || HasNewPowerRank || HasNewTotalConsume|| HaveNewHotActivity || HasNewPetActivity|| HasNewWeeklyTask;
            }
        }
        public bool HasNewFirstBuy
        {
            get
            {
                // Requires that the player has purchased, that the first-buy reward is not yet
                // taken and that "btn_firstBuy" is listed.
                return (Singleton<SDKPayMentManager>.Instance.HavePurchase && (!Singleton<EDActivityManager>.Instance.IsFirstBuyGet) && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_firstBuy"));
            }
        }
        public bool HasNewSevenDay
        {
            get
            {
                return Singleton<EDActivityManager>.Instance.HasNewActivity&&Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_sevenDay");
            }
        }
        public bool HasNewPlate
        {
            get
            {
                // Any remaining turn count, even 1, gives a dot while "btn_plate" is listed.
                return Singleton<TurnPlateManager>.Instance.AvailableTimes > 0 && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_plate");
            }
        }
        public bool HasNewSumUp
        {
            get
            {
                return Singleton<PurchaseActivityManager>.Instance.HasNewSumUp && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_sumDiamond");
            }
        }
        public bool HasNewDailyDiamond
        {
            get
            {
                return Singleton<PurchaseActivityManager>.Instance.HasNewDailyDiamond && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_dailyDiamond");
            }
        }
        public bool HasNewPetActivity
        {
            get
            {
                return Singleton<PetActivityManager>.Instance.HasNewPetActivity && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_petActivity");
            }
        }
        public bool HasNewPrivilegePlate
        {
            get
            {
                return Singleton<PurchaseActivityManager>.Instance.HasNewPrivilegePlate && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_privilegePlate");
            }
        }
        public bool HasNewOfflineReward
        {
            get
            {
                // Needs an available reward and an open offline feature. No activity key is
                // involved.
                return Singleton<OffLineRewardManager>.Instance.IsRewardAvailable && Singleton<OffLineRewardManager>.Instance.IsOfflineOpen;
            }

        }
        public bool HasNewTotalPurchase
        {
            get
            {
                // Each of the three time-limited checks pairs a pending reward with being inside
                // that event's period.
                return Singleton<TimeLimitedGiftManager>.Instance.HasNewTotalPurchase&&Singleton<TimeLimitedGiftManager>.Instance.IsInTotalPurchase;
            }
        }
        public bool HasNewTotalLogin
        {
            get
            {
                return Singleton<TimeLimitedGiftManager>.Instance.HasNewTotalLogin&&Singleton<TimeLimitedGiftManager>.Instance.IsInTotalLogin;
            }
        }
        public bool HasNewTotalConsume
        {
            get
            {
                return Singleton<TimeLimitedGiftManager>.Instance.HasNewTotalConsume&&Singleton<TimeLimitedGiftManager>.Instance.IsInTotalCost;
            }
        }
        public bool HasNewFund
        {
            get
            {
                return ((bool)Singleton<DevelopFundManager>.Instance.IsFundAvailable && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_fund"));
            }
        }
        public bool HasNewPowerRank
        {
            get
            {
                return Singleton<EDTotalRankManager>.Instance.HasPowerRankPrice && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_powerRank");
            }
        }
        public bool HasNewWeeklyTask
        {
            get
            {
                return Singleton<WeeklyActivityManager>.Instance.HasNewWeeklyTask && Singleton<EDActivityManager>.Instance.ActivityKeyList.Contains("btn_weeklyActivity");
            }
        }
        public void UpdateActivityLogicData()
        {
            this.OnNewLogicEvent("NewActivity");
        }
        /// <summary>
        /// 更新月卡逻辑数据
        /// </summary>
        public bool HasNewCard
        {
            get
            {
                if (!Singleton<MonthCardManager>.Instance.IsCardOpen)
                {
                    return false;
                }
                else
                {
                    // With the card feature open, a dot shows when either card is held and that
                    // card's reward for today has not been collected. Holding both cards with only
                    // the monthly one collected still gives true through the ultra card.
                    return (((bool)Singleton<MonthCardManager>.Instance.IsMonthCardUser) && (!Singleton<MonthCardManager>.Instance.HasTodayMonthCardGet))
                    || (((bool)Singleton<MonthCardManager>.Instance.IsUltraCardUser) && (!Singleton<MonthCardManager>.Instance.HasTodayUltraCardGet));
                }
            }
        }
        public void UpdateCardLogicdata()
        {
            this.OnNewLogicEvent("NewCard");
        }
        /// <summary>
        /// 更新VIp特权逻辑数据
        /// </summary>
        public bool HasNewVipReward
        {
            get
            {
                // Returns at the first privilege entry that is completed but not received. An
                // empty dictionary gives false.
                foreach (KeyValuePair<int, PrivilegeRewardInfo> kvp in Singleton<PrivilegeManager>.Instance.PrivilegeRewardDic)
                {
                    if ((kvp.Value.IsCompleted) && (!kvp.Value.IsReceived))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public void UpdatePrivilegeLogicData()
        {
            // Refresh does not call this. Within this class, EventHandler raises it on purchase
            // and VIP keys.
            this.OnNewLogicEvent("NewPrivilege");
        }
        /// <summary>
        /// 更新宠物逻辑数据
        /// </summary>
        public bool HasNewPet
        {
            get
            {
                // The checks run in order and return at the first true: first any pet that can
                // gain a star, then level-ups, then skills.
                if (!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))
                {
                    return false;
                }
                else
                {
                    foreach (KeyValuePair<int, PetInfo> kvp in Singleton<PetManager>.Instance.AllPetList)
                    {
                        if (kvp.Value.IsPetStarAvailable)
                        {
                            return true;
                        }
                    }

                    // Counts pets across AllPetList that can level up and are below the hero's
                    // level, then compares that count with the number of current pets. Three
                    // current pets and three such pets give true, while two such pets fall
                    // through. With no current pets and no such pets, 0 equals 0 and the result is
                    // true.
                    int levelUpAvailableNum = 0;
                    foreach (KeyValuePair<int, PetInfo> kvp in Singleton<PetManager>.Instance.AllPetList)
                    {
                        if (kvp.Value.IsPetLevelAvailable && kvp.Value.CurrentLevel < User.Me.CurHero.CurLevel)
                        {
                            levelUpAvailableNum += 1;
                        }
                    }
                    if (levelUpAvailableNum == Singleton<PetManager>.Instance.CurrentPetList.Count)
                    {
                        return true;
                    }

                    // True only when every current pet can upgrade a skill. For example, 2 of 3
                    // falls through to the final false.
                    int skillUpAvailableNum = 0;
                    foreach (PetInfo pInfo in Singleton<PetManager>.Instance.CurrentPetList)
                    {
                        if (pInfo.IsPetSkillAvailable)
                        {
                            skillUpAvailableNum += 1;
                        }
                    }
                    if (skillUpAvailableNum == Singleton<PetManager>.Instance.CurrentPetList.Count)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
        public bool HasAvailablePet
        {
            get
            {
                if (!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))
                {
                    return false;
                }
                else
                {
                    // Counts empty pet slots. A dot needs at least one empty slot and at least as
                    // many current pets as slots. Three slots with one empty and 4 pets give true;
                    // 2 pets with 3 slots give false.
                    int num = 0;
                    foreach (KeyValuePair<int, PetInfo> kvp in Singleton<PetManager>.Instance.CurrentPetSlot)
                    {
                        if (kvp.Value == null)
                        {
                            num += 1;
                        }
                    }
                    if ((Singleton<PetManager>.Instance.CurrentPetList.Count >= Singleton<PetManager>.Instance.CurrentPetSlot.Count) && num > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
        public void UpdatePetLogicData()
        {
            this.OnNewLogicEvent("NewPet");
        }
        /// <summary>
        /// 更新宝石逻辑数据
        /// </summary>
        public int AvailableNormalJewelNum
        {
            get
            {
                int num = 0;
                // Each bag entry maps a jewel id to a count. The id is looked up in AllJewelList
                // to get its type, and counts of non-super jewels are summed; 5 of one normal
                // jewel and 2 of another give 7.
                foreach (KeyValuePair<ObscuredInt, ObscuredInt> kvp in Singleton<JewelManager>.Instance.JewelsBag)
                {
                    if (Singleton<JewelManager>.Instance.AllJewelList[kvp.Key].ThisJewelType != JewelType.Super)
                    {
                        num += kvp.Value;
                    }
                }
                return num;
            }
        }

        public int AvailableSuperJewelNum
        {
            get
            {
                int num = 0;
                // Same walk as AvailableNormalJewelNum but sums only super jewels, so the two
                // totals together cover the whole bag.
                foreach (KeyValuePair<ObscuredInt, ObscuredInt> kvp in Singleton<JewelManager>.Instance.JewelsBag)
                {
                    if (Singleton<JewelManager>.Instance.AllJewelList[kvp.Key].ThisJewelType == JewelType.Super)
                    {
                        num += kvp.Value;
                    }
                }
                return num;
            }
        }

        public bool HasAvailableJewelSlot
        {
            get
            {
                // Returns true at the first equipped item that has a jewel slot available. Empty
                // positions are skipped.
                foreach (KeyValuePair<EquipPos, EquipInfo> kvp in User.Me.CurHero.EquipedList)
                {
                    if (kvp.Value != null && kvp.Value.IsJewelAvailable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool HasNewJewelSlot(EquipPos pos)
        {
            // Per-position version of HasAvailableJewelSlot. An empty position gives false.
            return (User.Me.CurHero.EquipedList[pos] != null && User.Me.CurHero.EquipedList[pos].IsJewelAvailable);
        }

        public void UpdateJewelLogicData()
        {
            // Refresh does not call this. In this class it is raised from EventHandler on
            // "JewelChange" and "ChangeEquip".
            this.OnNewLogicEvent("NewJewel");
        }

        /// <summary>
        /// 更新公会新红点逻辑
        /// </summary>
        public bool IsGuildTaskAvailable
        {
            get
            {
                // Outside a guild there is no task dot.
                if (!Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild)
                {
                    return false;
                }
                // Checked only while fewer tasks are finished than the daily allowance. With 3
                // allowed and 3 finished, completed but unreceived tasks show nothing.
                if (Singleton<GuildTaskManager>.Instance.FinishedGuildTaskList.Count < Singleton<GuildTaskManager>.Instance.GuildDailyTimes)
                {
                    foreach (KeyValuePair<int, GuildTaskInfo> kvp in Singleton<GuildTaskManager>.Instance.CurrentGuildTaskDic)
                    {
                        if (kvp.Value.IsCompleted && !kvp.Value.IsReceived)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        public bool IsNewGuildBossLoot
        {
            get
            {
                // Either kind of boss reward is enough. The damage check runs first.
                return IsNewGuildBossTotalDamageReward || IsNewGuildBossKillReward;
            }
        }

        public bool IsNewGuildBossTotalDamageReward
        {
            get
            {
                // Collects every damage threshold that the guild's total boss damage has reached.
                // Thresholds 1000 and 5000 with 3000 damage keep only the first.
                List<GuildBossTotalDamageRewardDataObscured> completedTotalDamageReward = new List<GuildBossTotalDamageRewardDataObscured>();
                foreach (GuildBossTotalDamageRewardData gbtdData in MonoSingleton<LocalData>.Instance.GuildBossTotalDamageRewardDataList)
                {
                    if (gbtdData.DamageValue <= Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.TotalDamage)
                    {
                        GuildBossTotalDamageRewardDataObscured temp = new GuildBossTotalDamageRewardDataObscured(gbtdData);
                        completedTotalDamageReward.Add(temp);
                    }
                }
                if (completedTotalDamageReward.Count == 0)
                {
                    return false;
                }
                foreach (GuildBossTotalDamageRewardDataObscured temp in completedTotalDamageReward)
                {
                    // Reward ids are 1-based indexes into the claim record, so id 3 reads element
                    // 2. An id larger than the record count is skipped, which keeps the index in
                    // range. A false record means unclaimed and yields the dot.
                    if ((Singleton<GuildDataManager>.Instance.BossTotalDamagePrizeRecordList.Count >= temp.ID) && (!Singleton<GuildDataManager>.Instance.BossTotalDamagePrizeRecordList[temp.ID - 1]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsNewGuildBossKillReward
        {
            get
            {
                List<GuildBossData> doneBossList = new List<GuildBossData>();
                // Matches each configured boss against the guild's defeated bosses by id. A
                // configured boss is added once for each matching defeated entry.
                foreach (GuildBossData gbData in MonoSingleton<LocalData>.Instance.GuildBossDataList)
                {
                    int thisId = gbData.LevelID;
                    foreach (GuildBossSimpleData gbsData in Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.GuildBossDataList)
                    {
                        if (gbsData.BossID == thisId && gbsData.IsDefeated)
                        {
                            doneBossList.Add(gbData);
                        }
                    }
                }
                if (doneBossList.Count == 0)
                {
                    return false;
                }
                foreach (GuildBossData temp in doneBossList)
                {
                    // Same 1-based record lookup as the damage rewards, keyed by LevelID.
                    if ((Singleton<GuildDataManager>.Instance.BossKillPrizeRecordList.Count >= temp.LevelID) && (!Singleton<GuildDataManager>.Instance.BossKillPrizeRecordList[temp.LevelID - 1]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void UpdateGuildLogicData()
        {
            // The three checks run in order and stop at the first true. The result is stored for
            // IsCastleNew to read.
            if (IsGuildTaskAvailable || IsNewGuildBossTotalDamageReward || IsNewGuildBossKillReward)
            {
                HasNewGuild = true;
            }
            else
            {
                HasNewGuild = false;
            }
            this.OnNewLogicEvent("NewGuild");
        }
        /// <summary>
        /// 更新世界BOSS逻辑
        /// </summary>
        public bool IsNewWorldBossLoot
        {
            get
            {
                return IsNewWorldBossKillReward;
            }
        }

        public bool IsNewWorldBossKillReward
        {
            get
            {
                List<WorldBossData> doneBossList = new List<WorldBossData>();
                foreach (WorldBossData wbData in MonoSingleton<LocalData>.Instance.WorldBossDataList)
                {
                    // Bosses come in blocks of 50 ids, and (id - 1) / 50 gives the block, so ids
                    // 1–50 are block 0 and 51–100 are block 1. A configured boss qualifies when it
                    // sits in the current boss's block, has a lower id and has both prize values
                    // nonzero. With current BossID 73, LevelIDs 51 through 72 qualify, while 50
                    // falls in block 0.
                    if (((wbData.LevelID - 1) / 50 == (Singleton<WorldBossManager>.Instance.CurWorldBossData.BossID - 1) / 50) && (wbData.LevelID < Singleton<WorldBossManager>.Instance.CurWorldBossData.BossID) && (wbData.PrizeValue1 != 0) && (wbData.PrizeValue2 != 0))
                    {
                        doneBossList.Add(wbData);
                    }
                }
                if (doneBossList.Count == 0)
                {
                    return false;
                }
                foreach (WorldBossData temp in doneBossList)
                {
                    // Same 1-based claim-record check as the guild boss rewards.
                    if ((Singleton<WorldBossManager>.Instance.BossKillPrizeRecordList.Count >= temp.LevelID) && (!Singleton<WorldBossManager>.Instance.BossKillPrizeRecordList[temp.LevelID - 1]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void UpdateWorldLogicData()
        {
            // This sets HasNewWorld from the world boss kill reward and fires "NewGuild".
            if (IsNewWorldBossKillReward)
            {
                HasNewWorld = true;
            }
            else
            {
                HasNewWorld = false;
            }
            // Because both this update and the guild update send "NewGuild", listeners cannot tell
            // them apart by key and should re-read both HasNewGuild and HasNewWorld.
            this.OnNewLogicEvent("NewGuild");
        }
        /// <summary>
        /// 更新普通副本宝箱新红点
        /// </summary>
        public void UpdateBigMapChestNew()
        {
            // The next chest id is one more than the number already collected, so with 3 collected
            // the lookup is for id 4.
            int id = User.Me.CurHero.StageChestGetList.Count + 1;
            StageChestInfo tempSCInfo = Singleton<StageManager>.Instance.StageChestRewardList.Find((StageChestInfo scInfo) => scInfo.Id == id);
            // Find returns null when no chest has that id, for example after the last chest, and
            // then there is no dot. Chest n opens once the max stage passes n * 10, so chest 4
            // needs stage 41 or higher.
            if (tempSCInfo != null && User.Me.CurHero.CurMaxStage > tempSCInfo.Id * 10)
            {
                HasNewChestInBigMap = true;
            }
            else
            {
                HasNewChestInBigMap = false;
            }
            this.OnNewLogicEvent("NewBigMapChest");
        }
        /// <summary>
        /// Register
        /// </summary>
        public void Register(string type)
        {
            // Wraps EventHandler in a MessageDelegate and registers it for the given message type.
            Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
        }

        /// <summary>
        /// 停止使用
        /// </summary>
        public void Obsolete()
        {
        }
        /// <summary>
        /// message hander
        /// </summary>
        public void EventHandler(string key, System.Collections.Hashtable hash)
        {
            // Each message key is tested against every branch independently, so one key can
            // trigger several updates. For example, "ChangeEquip" refreshes refine, equip,
            // bag-full and jewel state.
            if (key == "ChangeFashion" || key == "GetFashion")
            {
                this.UpdateFashionLogicData();
            }
            if ((key == "Gold" || key == "Refine" || key == "OneKeyRefine" || key == "QuickRefine" || key == "ChangeEquip" || key == "ModuleUnlock"))
            {
                this.UpdateRefineLogicData();
            }
            if ((key == "Refine" || key == "OneKeyRefine" || key == "QuickRefine" || key == "UnlockArtifact" || key == "ArtifactActivate" || key == "CheckArtifact"))
            {
                this.UpdateArtifactLogicData();
            }
            if (key == "Skill_LevelUp" || key == "GainSkill" || key == "EquipSkill" || key == "CurrentHonourChange" || key == "TotalHonourChange" || key == "ModuleUnlock" || key == "ResetSkill" || key == "LevelUp")
            {
                this.UpdateSkillLogicData();
            }
            if (key == "GetEquip" || key == "ChangeEquip" || key == "Melt_EquipNum")
            {
                this.UpdateEquipLogicData();
            }
            if (key == "GeFragChange" || key == "GainNewGenius" || key == "EquipGenius" || key == "UnEquipGenius" || key == "GeniusLevelUp"||key == "StageClear"||key=="Upgrade_hero")
            {
                this.UpdateGeniusLogicData();
            }
            if (key == "ConfirmUnsavedAttri" || key == "LevelUp")
            {
                this.UpdateAttriLogicData();
            }
            if (key == "GetEquip" || key == "ChangeEquip" || key == "Melt")
            {
                this.UpdateBagFullLogicData();
            }
            // The upgrade and task updates run for every message, whatever the key.
            this.UpdateUpgradeLogicData();
            this.UpdateTaskLogicData();
            if (key == "GoldOnce" || key == "GoldTence" || key == "PurchasePetOnce")
            {
                UpdateStoreLogicData();
            }
            if (key == "ChangeANewPrizeLabel" || key == "GetATotalSignUpPrize" || key == "GetASignUpPrize")
            {
                UpdateSignLogicData();
            }
            if (key == "sendFriendRequest" || key == "addFriend" || key == "deleteFriend" || key == "newFriendRequest" || key == "receiveFriendCoin" || key == "ignoreFriend")
            {
                UpdateFriendLogicData();
            }
            if (key == "RecieveAMail" || key == "getMailList")
            {
                UpdateMailLogicData();
            }
            // "LevelUp" also reaches the skill and attribute updates above, so one level-up
            // message raises several events.
            if (key == "GetActivityReward" || key == "GetFirstBuyReward" || key == "purchaseDiamond" ||
                key == "purchaseMonthCard" || key == "purchaseUltraCard" || key == "GetFirstBuyReward" || key == "GetOfflineReward" ||
                key == "Diamond" || key == "PurchaseDevelopFund" || key == "LevelUp" || key == "FinalAttriChange" || key == "GetRankChestReward" || key == "PetActivityOnce" || key == "PetActivityTence")
            {
                this.UpdateActivityLogicData();
            }
            if (key == "purchaseDiamond" || key == "purchaseMonthCard" || key == "purchaseUltraCard" || key == "ReceiveVIP" || key == "vipValue")
            {
                this.UpdatePrivilegeLogicData();
            }
            // These stage and reward keys refresh both activities and the big-map chest. The
            // activity event then fires again at the end of this handler.
            if (key == "StageClear" || key == "RushStage" || key == "GetPlateReward" || key == "GetDiamondPlateReward" || key == "GetChestReward")
            {
                this.UpdateActivityLogicData();
                UpdateBigMapChestNew();
            }
            if (key == "getMonthCard" || key == "purchaseMonthCard" || key == "getUltraCard" || key == "purchaseUltraCard")
            {
                UpdateCardLogicdata();
            }
            if (key == "AddPetFrag" || key == "UsePetFrag" || key == "ItemChange" ||
               key == "BackPet" || key == "UpPet" || key == "GeneratePet" || key == "PetLevelUpOne" ||
               key == "PetLevelUp" || key == "PetSkillUp" || key == "PetStarUp" || key == "RebornPet")
            {
                this.UpdatePetLogicData();
            }
            if (key == "JewelChange" || key == "ChangeEquip")
            {
                this.UpdateJewelLogicData();
            }
            // Within this class, guild state is refreshed only here, on these five guild keys;
            // Refresh does not include it.
            if (key == "AutoRefreshGuildTask" || key == "RefreshGuildTask" || key == "SetGuildTaskValue" ||
                key == "RefreshGuildBossLootUI" || key == "RefreshGuildBossUI")
            {
                this.UpdateGuildLogicData();
            }

            // Runs after every message, so "NewActivity" is raised at least once per message, and
            // twice for keys that also matched an activity branch above.
            this.UpdateActivityLogicData();
            return;
        }

    }
}
