/*
 * Drives a menu frame made of a top status bar and a bottom row of tabs. The bar shows the hero
 * head, name badges, level, power, experience, gold, diamonds, VIP tag, battery, network and
 * clock; the tabs open the bag, fight, hero, pet and castle windows. LoadContent caches widgets,
 * OnInitialize wires clicks and subscribes to the Data and Stage message channels and to
 * NewLogicManager, and OnDestroy removes those subscriptions. OnWindowOpen does a full refresh,
 * and after that EventHandler and HandleNewLogicChange redraw only the parts a message touches.
 */
namespace IxdeZo.UI
{
    using IxdeZo.Data;
    using FensaVel.Guider;
    using FensaVel.UI;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class MenuFixWindowUI : MMUIBaseWindow
    {
        private UISprite battery_fill;
        private UnityEngine.GameObject bag_full;
        private UnityEngine.GameObject btn_addDiamond;
        private UnityEngine.GameObject btn_addGold;
        private UnityEngine.GameObject btn_bag;
        private UnityEngine.GameObject btn_castle;
        private UnityEngine.GameObject btn_fight;
        private UnityEngine.GameObject btn_menu;
        private UnityEngine.GameObject btn_pet;
        private UnityEngine.GameObject btn_role;
        private UnityEngine.GameObject btn_task;
        private UnityEngine.GameObject castle_new;
        /// <summary>
        /// Its fill amount tracks experience progress, and its sprite is swapped at the level cap.
        /// </summary>
        private UISprite expFillBar;
        private UnityEngine.GameObject fullLevel;
        private UnityEngine.GameObject hero_new;
        private UISprite headFrame;
        private UnityEngine.GameObject headIcon;
        private UILabel heroNameLabel;
        private UnityEngine.GameObject icon1;
        private UnityEngine.GameObject icon2;
        /// <summary>
        /// RefreshName indexes this list by badge position, so the first badge always lands on
        /// icon1 and at most two badges can be shown.
        /// </summary>
        private List<UnityEngine.GameObject> icons = new List<UnityEngine.GameObject>();
        private UILabel label_curExp;
        /// <summary>
        /// Scrolling counters: Gold and Diamond messages call ScrollTo with the new amount and 0.4.
        /// </summary>
        private ScrollNumber label_diamond;
        private ScrollNumber label_gold;
        private UILabel label_level;
        private UILabel label_power;
        private UILabel label_privilege;
        private UILabel localTime;
        private UnityEngine.GameObject menu_new;
        /// <summary>
        /// Direct child named lock of the pet tab; it carries the unlock hint text.
        /// </summary>
        private UnityEngine.GameObject pet_lockObj;
        private UnityEngine.GameObject pet_new;
        private UISprite privilegeSprite;
        private UnityEngine.GameObject task_new;
        private UISprite wifi;

        /// <summary>
        /// Messages that arrive while this object is inactive are dropped. OnWindowOpen redraws
        /// everything, so the view catches up when the window opens again.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (base.gameObject.activeSelf)
            {
                // The three if groups below are independent, so one key can trigger more than one
                // refresh; Reborn_hero runs both RefreshUI and RefreshName.
                if ((key == "Reborn_hero") || (key == "purchaseMonthCard"))
                {
                    this.RefreshUI();
                }
                else if (key == "purchaseUltraCard")
                {
                    this.RefreshUI();
                }
                if ((key == "Reborn_hero") || (key == "ChangeName"))
                {
                    this.RefreshName();
                }
                if (key == "GainExp")
                {
                    this.RefreshUI();
                }
                else if (key == "Gold")
                {
                    this.label_gold.ScrollTo((float) User.Me.CurHero.Gold, 0.4f);
                }
                else if (key == "Diamond")
                {
                    // Diamond is cast to int before float, so any fractional part is dropped from
                    // the target value.
                    this.label_diamond.ScrollTo((float) (int) User.Me.CurHero.Diamond, 0.4f);
                }
                else if (key == "ModuleUnlock")
                {
                    this.RefreshBtnUnlockState();
                }
                else if (key == "StageClear")
                {
                    this.RefreshNewLogic();
                }
                else if (key == "RefreshLocalStatus")
                {
                    this.RefreshLocalStatus();
                }
            }
        }

        /// <summary>
        /// Ignores the key and redraws every badge; unlike EventHandler, it does not check whether
        /// the object is active.
        /// </summary>
        public void HandleNewLogicChange(string key)
        {
            this.RefreshNewLogic();
        }

        public override void LoadContent()
        {
            // Each widget is searched for under its own subtree: tagButtons, top or bottom.
            UnityEngine.GameObject gameObject = MMUIHelper.FindDeepChild(base.gameObject, "tagButtons").gameObject;
            this.btn_task = MMUIHelper.FindDeepChild(gameObject, "btn_task").gameObject;
            this.btn_menu = MMUIHelper.FindDeepChild(gameObject, "btn_menu").gameObject;
            UnityEngine.GameObject obj3 = MMUIHelper.FindDeepChild(base.gameObject, "top").gameObject;
            this.headIcon = MMUIHelper.FindDeepChild(obj3, "headIcon").gameObject;
            this.headFrame = MMUIHelper.FindDeepChild<UISprite>(obj3, "headFrame");
            this.privilegeSprite = MMUIHelper.FindDeepChild<UISprite>(obj3, "privilegeSprite");
            // label_privilege is found under privilegeSprite, so hiding that sprite in RefreshUI
            // hides the VIP text as well.
            this.label_privilege = MMUIHelper.FindDeepChild<UILabel>(this.privilegeSprite.gameObject, "label_privilege");
            this.heroNameLabel = MMUIHelper.FindDeepChild<UILabel>(obj3, "heroName");
            this.icon1 = MMUIHelper.FindDeepChild(obj3, "icon1").gameObject;
            this.icon2 = MMUIHelper.FindDeepChild(obj3, "icon2").gameObject;
            this.label_level = MMUIHelper.FindDeepChild<UILabel>(obj3, "label_level");
            this.label_gold = MMUIHelper.FindDeepChild<ScrollNumber>(obj3, "label_gold");
            this.label_diamond = MMUIHelper.FindDeepChild<ScrollNumber>(obj3, "label_diamond");
            this.label_power = MMUIHelper.FindDeepChild<UILabel>(obj3, "label_power");
            this.btn_addGold = MMUIHelper.FindDeepChild(obj3, "btn_addGold").gameObject;
            this.btn_addDiamond = MMUIHelper.FindDeepChild(obj3, "btn_addDiamond").gameObject;
            this.expFillBar = MMUIHelper.FindDeepChild<UISprite>(obj3, "expFillBar");
            this.label_curExp = MMUIHelper.FindDeepChild<UILabel>(obj3, "expLabel");
            this.fullLevel = MMUIHelper.FindDeepChild(obj3, "fullLevel").gameObject;
            this.battery_fill = MMUIHelper.FindDeepChild<UISprite>(obj3, "battery_fill");
            this.wifi = MMUIHelper.FindDeepChild<UISprite>(obj3, "wifi");
            this.localTime = MMUIHelper.FindDeepChild<UILabel>(obj3, "localTime");
            UnityEngine.GameObject obj4 = MMUIHelper.FindDeepChild(base.gameObject, "bottom").gameObject;
            this.btn_castle = MMUIHelper.FindDeepChild(obj4, "btn_castle").gameObject;
            this.btn_bag = MMUIHelper.FindDeepChild(obj4, "btn_bag").gameObject;
            this.btn_fight = MMUIHelper.FindDeepChild(obj4, "btn_fight").gameObject;
            this.btn_role = MMUIHelper.FindDeepChild(obj4, "btn_role").gameObject;
            this.btn_pet = MMUIHelper.FindDeepChild(obj4, "btn_pet").gameObject;
            // Every tab has a child named haveNew that serves as its notification badge, so the
            // same name is searched under each button separately.
            this.bag_full = MMUIHelper.FindDeepChild(this.btn_bag, "haveNew").gameObject;
            this.hero_new = MMUIHelper.FindDeepChild(this.btn_role, "haveNew").gameObject;
            this.castle_new = MMUIHelper.FindDeepChild(this.btn_castle, "haveNew").gameObject;
            this.pet_new = MMUIHelper.FindDeepChild(this.btn_pet, "haveNew").gameObject;
            this.task_new = MMUIHelper.FindDeepChild(this.btn_task, "haveNew").gameObject;
            this.menu_new = MMUIHelper.FindDeepChild(this.btn_menu, "haveNew").gameObject;
            // Unlike the others, this uses a direct-child lookup, so lock must sit immediately
            // under btn_pet.
            this.pet_lockObj = this.btn_pet.transform.FindChild("lock").gameObject;
            this.icons.Add(this.icon1);
            this.icons.Add(this.icon2);
        }

        public void Obsolete()
        {
        }

        /// <summary>
        /// Undoes the message and NewLogicManager subscriptions made in OnInitialize, so the
        /// singletons stop calling into a destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= new NewLogicManager.NewLogicEventHandler(this.HandleNewLogicChange);
            Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Data");
            Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Stage");
        }

        /// <summary>
        /// The five bottom tabs share TagButtonClick, which tells them apart by GameObject name.
        /// Assigning onClick with = replaces any handler already on that listener.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.btn_castle).onClick = new UIEventListener.VoidDelegate(this.TagButtonClick);
            UIEventListener.Get(this.btn_bag).onClick = new UIEventListener.VoidDelegate(this.TagButtonClick);
            UIEventListener.Get(this.btn_fight).onClick = new UIEventListener.VoidDelegate(this.TagButtonClick);
            UIEventListener.Get(this.btn_role).onClick = new UIEventListener.VoidDelegate(this.TagButtonClick);
            UIEventListener.Get(this.btn_pet).onClick = new UIEventListener.VoidDelegate(this.TagButtonClick);
            UIEventListener.Get(this.btn_task).onClick = new UIEventListener.VoidDelegate(this.OpenTaskPage);
            UIEventListener.Get(this.btn_menu).onClick = new UIEventListener.VoidDelegate(this.OpenMenu);
            UIEventListener.Get(this.btn_addDiamond).onClick = new UIEventListener.VoidDelegate(this.OpenPurchase);
            UIEventListener.Get(this.btn_addGold).onClick = new UIEventListener.VoidDelegate(this.OpenPurchaseGold);
            UIEventListener.Get(this.headIcon).onClick = new UIEventListener.VoidDelegate(this.OpenAccountDetailPage);
            this.Register("Data");
            this.Register("Stage");
            Singleton<NewLogicManager>.Instance.NewLogicEvent += new NewLogicManager.NewLogicEventHandler(this.HandleNewLogicChange);
        }

        /// <summary>
        /// Order matters here: TagButtonClick clears every tab state first. As a result the fight
        /// tab ends up selected and FightWindow is opened on every opening, whatever was selected
        /// before.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.SetSmallButtonState(this.btn_castle, true);
            this.RefreshUI();
            this.TagButtonClick(this.btn_fight);
            this.RefreshNewLogic();
            this.RefreshBtnUnlockState();
            this.RefreshName();
            this.RefreshLocalStatus();
            // The counters are seeded here with the current amounts; Diamond again goes through an
            // int cast.
            this.label_gold.SetStartNumber((float) User.Me.CurHero.Gold);
            this.label_diamond.SetStartNumber((int) User.Me.CurHero.Diamond);
        }

        private void OpenAccountDetailPage(UnityEngine.GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("AccountDetailPopup");
        }

        private void OpenMenu(UnityEngine.GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("SettingPopup");
        }

        private void OpenPurchase(UnityEngine.GameObject btn)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("EDPurchasePopup");
        }

        private void OpenPurchaseGold(UnityEngine.GameObject btn)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("EDPurchaseGoldPopup");
        }

        private void OpenTaskPage(UnityEngine.GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("EDTaskPopup");
        }

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
        }

        private void RefreshBtnUnlockState()
        {
            // The hint text is built from the unlock stage of the PetCommon module. The lock is
            // shown first and is hidden only if that module is already in the unlocked list.
            this.pet_lockObj.transform.FindChild("lockInfo").FindChild("label").GetComponent<UILabel>().text = "通过第" + Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.PetCommon].UnlockStage + "关";
            this.pet_lockObj.SetActive(true);
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))
            {
                this.pet_lockObj.SetActive(false);
            }
        }

        private void RefreshLocalStatus()
        {
            // Battery is treated as a percentage, so 75 becomes a fill of 0.75.
            this.battery_fill.fillAmount = BatteryAndTime.Battery / 100f;
            // Only a local-area connection gets the first sprite; carrier data and no network both
            // get the second.
            this.wifi.spriteName = (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) ? "ding_11_2_1" : "ding_11_2_2";
            // H:mm gives a 24-hour clock with no leading zero on the hour, such as 9:05 or 21:30.
            this.localTime.text = DateTime.Now.ToString("H:mm");
        }

        private void RefreshName()
        {
            // Both icons are hidden first, so a badge from an earlier call does not stay visible
            // when the list is shorter now.
            foreach (UnityEngine.GameObject obj2 in this.icons)
            {
                obj2.SetActive(false);
            }
            this.heroNameLabel.text = User.Me.CurHero.UserHeroName;
            List<string> list = new List<string>();
            // The level badge index is currentLevel halved with integer division. Level 5 gives
            // ding_8_2, while levels 0 and 1 give 0 and add no badge.
            if (((int) Singleton<UpgradeManager>.Instance.currentLevel / 2) > 0)
            {
                list.Add("ding_8_" + ((int) Singleton<UpgradeManager>.Instance.currentLevel / 2));
            }
            // The user type's integer value minus one must be positive: a value of 3 adds
            // ding_10_2, and values of 1 or less add nothing.
            if ((((int) Singleton<MonthCardManager>.Instance.CurrentUserType) - 1) > 0)
            {
                list.Add("ding_10_" + (((int) Singleton<MonthCardManager>.Instance.CurrentUserType) - 1));
            }
            // For every badge shown, a run of spaces is appended to the name label and badge i
            // goes on icons[i]. The list never holds more than two entries, which matches the two
            // icons.
            for (int i = 0; i < list.Count; i++)
            {
                this.heroNameLabel.text = this.heroNameLabel.text + "      ";
                this.icons[i].SetActive(true);
                this.icons[i].GetComponent<UISprite>().spriteName = list[i];
            }
        }

        private void RefreshNewLogic()
        {
            // All six badges are cleared up front, so any condition that is no longer true leaves
            // its badge hidden.
            this.bag_full.SetActive(false);
            this.hero_new.SetActive(false);
            this.castle_new.SetActive(false);
            this.pet_new.SetActive(false);
            this.task_new.SetActive(false);
            this.menu_new.SetActive(false);
            NewLogicManager instance = Singleton<NewLogicManager>.Instance;
            // Any one of these eight hero-related flags lights the hero badge.
            if ((((instance.HaveNewEquip || instance.HaveNewRefine) || (instance.HaveNewSkill || instance.HaveNewAttriPoint)) || (((instance.IsUpgradeAvailable || instance.HaveNewActivate) || instance.HaveNewFashion) || instance.HasAvailableJewelSlot)))
            {
                this.hero_new.SetActive(true);
                // Inside the hero badge, equip_new and label_isNew are mutually exclusive: a
                // new-equipment flag shows the former, and any other reason shows the latter.
                MMUIHelper.FindDeepChild(this.hero_new, "label_isNew").gameObject.SetActive(!instance.HaveNewEquip);
                MMUIHelper.FindDeepChild(this.hero_new, "equip_new").gameObject.SetActive(instance.HaveNewEquip);
            }
            if (instance.IsCastleNew)
            {
                this.castle_new.SetActive(true);
            }
            if (instance.HasNewPet || instance.HasAvailablePet)
            {
                this.pet_new.SetActive(true);
            }
            // A full bag always shows its badge with the full text. Otherwise the shared label is
            // reset to NEW, and the badge appears only when a jewel bag is available.
            if (instance.IsBagFull)
            {
                this.bag_full.SetActive(true);
                MMUIHelper.FindDeepChild<UILabel>(this.bag_full, "label_isNew").text = "满";
            }
            else
            {
                MMUIHelper.FindDeepChild<UILabel>(this.bag_full, "label_isNew").text = "NEW";
                this.bag_full.SetActive(instance.HasAvailableJewelBag);
            }
            if (instance.HasAvailableTask)
            {
                this.task_new.SetActive(true);
                // The task badge shows the number of available tasks as its text.
                MMUIHelper.FindDeepChild<UILabel>(this.task_new, "Label").text = instance.AvailableTaskNum.ToString();
            }
            // New mail is signalled on the menu button's badge.
            if (instance.hasNewMail)
            {
                this.menu_new.SetActive(true);
            }
        }

        private void RefreshUI()
        {
            // The head sprite is also written to the button's normalSprite, so the UIButton does
            // not swap back to an older sprite when it resets its state.
            this.headIcon.GetComponent<UISprite>().spriteName = HeroUIUtil.GetHeroHeadIconName(User.Me.CurHero);
            this.headIcon.GetComponent<UIButton>().normalSprite = HeroUIUtil.GetHeroHeadIconName(User.Me.CurHero);
            this.headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(User.Me.CurHero.FrameID);
            this.label_level.text = "Lv" + User.Me.CurHero.CurLevel;
            this.label_power.text = MMUIHelper.BuildString(new object[] { Localization.Get("heroPower"), " ", User.Me.CurHero.TotalPower });
            this.label_curExp.text = MMUIHelper.BuildString(new object[] { Localization.Get("exp"), " ", MMUIHelper.GetSNDisplay((float) User.Me.CurHero.CurExp), "/", MMUIHelper.GetSNDisplay((float) User.Me.CurHero.LvlUpNeedExp) });
            // The bar fills by the fraction of experience gained toward the next level: 300 of
            // 1200 gives 0.25.
            this.expFillBar.fillAmount = ((float) User.Me.CurHero.CurExp) / ((float) User.Me.CurHero.LvlUpNeedExp);
            this.label_privilege.text = "VIP" + Singleton<PrivilegeManager>.Instance.UserPrivilege;
            // The VIP tag, including its label, is visible only when the privilege level is above
            // PV_0.
            this.privilegeSprite.gameObject.SetActive(Singleton<PrivilegeManager>.Instance.UserPrivilege > EDPrivilege.PV_0);
            // At the level cap, the experience text is replaced by the fullLevel marker and the
            // bar switches sprite; below the cap the reverse holds.
            if (User.Me.CurHero.ReachCurMaxLevel)
            {
                this.label_curExp.gameObject.SetActive(false);
                this.fullLevel.SetActive(true);
                this.expFillBar.spriteName = "ding_4_3";
            }
            else
            {
                this.label_curExp.gameObject.SetActive(true);
                this.fullLevel.SetActive(false);
                this.expFillBar.spriteName = "ding_4_2";
            }
        }

        /// <summary>
        /// Every tab is reset to unselected first, and then only the tab whose name matches is
        /// selected and its window opened. A name that matches none leaves all tabs unselected and
        /// opens nothing.
        /// </summary>
        public void TagButtonClick(UnityEngine.GameObject button)
        {
            this.SetSmallButtonState(this.btn_castle, false);
            this.SetSmallButtonState(this.btn_bag, false);
            this.SetSmallButtonState(this.btn_role, false);
            this.SetSmallButtonState(this.btn_pet, false);
            this.SetMidButtonState(this.btn_fight, false);
            string name = button.name;
            if (name != null)
            {
                // The negated test sends btn_castle to the else branch and every other name
                // through the chain below.
                if (!(name == "btn_castle"))
                {
                    if (name == "btn_bag")
                    {
                        this.SetSmallButtonState(this.btn_bag, true);
                        Singleton<MMUIManager>.Instance.OpenWindow("BagWindow");
                    }
                    else if (name == "btn_fight")
                    {
                        this.SetMidButtonState(this.btn_fight, true);
                        Singleton<MMUIManager>.Instance.OpenWindow("FightWindow");
                    }
                    else if (name == "btn_role")
                    {
                        this.SetSmallButtonState(this.btn_role, true);
                        Singleton<MMUIManager>.Instance.OpenWindow("HeroDetailWindow");
                    }
                    else if (name == "btn_pet")
                    {
                        this.SetSmallButtonState(this.btn_pet, true);
                        Singleton<MMUIManager>.Instance.OpenWindow("PetWindow");
                    }
                }
                else
                {
                    this.SetSmallButtonState(this.btn_castle, true);
                    Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                }
            }
        }

        /// <summary>
        /// Used only for the fight tab. It writes the sprite and normalSprite together, so the
        /// chosen look survives the button's state changes.
        /// </summary>
        private void SetMidButtonState(UnityEngine.GameObject button, bool isSelect)
        {
            if (isSelect)
            {
                button.GetComponent<UISprite>().spriteName = "di_2_2";
                button.GetComponent<UIButton>().normalSprite = "di_2_2";
            }
            else
            {
                button.GetComponent<UISprite>().spriteName = "di_2_1";
                button.GetComponent<UIButton>().normalSprite = "di_2_1";
            }
        }

        /// <summary>
        /// Shared by the four smaller tabs, with its own pair of sprite names.
        /// </summary>
        private void SetSmallButtonState(UnityEngine.GameObject button, bool isSelect)
        {
            if (isSelect)
            {
                button.GetComponent<UISprite>().spriteName = "di_1_2";
                button.GetComponent<UIButton>().normalSprite = "di_1_2";
            }
            else
            {
                button.GetComponent<UISprite>().spriteName = "di_1_1";
                button.GetComponent<UIButton>().normalSprite = "di_1_1";
            }
        }
    }
}
