/*
 * Runs the hero detail window: it shows the current hero's equipment or fashion slots, two pages
 * of attributes, a 3D hero model and four bottom buttons that open sub-windows. LoadContent caches
 * every child object and label once, and every handler after it uses those cached references.
 * OnInitialize subscribes to new-content notices and to "Data" messages and wires the clicks;
 * OnWindowOpen resets the attribute page and redraws everything. Later messages redraw only what
 * they touch, and RefreshWindowUI refreshes only the visible slot panel, so the equip/fashion
 * switch refreshes the panel it reveals.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.Guider;

namespace IxdeZo.UI
{
    // 人物属性界面
    public class HeroDetailWindowUI : MMUIBaseWindow
    {
        // 左右按钮 装备信息详情
        private GameObject EquipInfoDetail;
        private GameObject eLeft;
        private GameObject eRight;
        private GameObject Helmet;
        private GameObject Weapon;
        private GameObject Glove;
        private GameObject Ring;
        private GameObject Armour;
        private GameObject Necklace;
        private GameObject OHWeapon;
        private GameObject Boots;

        //宝石槽位
        private JewelPanelHelper Helmet_Jewels;
        private JewelPanelHelper Weapon_Jewels;
        private JewelPanelHelper Glove_Jewels;
        private JewelPanelHelper Ring_Jewels;
        private JewelPanelHelper Armour_Jewels;
        private JewelPanelHelper Necklace_Jewels;
        private JewelPanelHelper OHWeapon_Jewels;
        private JewelPanelHelper Boots_Jewels;

        private GameObject btn_detailAttri;

        // 左右按钮 时装信息详情
        private GameObject FashionInfoDetail;
        private GameObject fLeft;
        private GameObject fRight;
        private GameObject Fashion_Helmet;
        private GameObject Fashion_Bracer;
        private GameObject Fashion_Belt;
        private GameObject Fashion_Mask;
        private GameObject Fashion_Weapon;
        private GameObject Fashion_Wing;

        // 换装按钮
        private GameObject btn_efSwitch;
        private GameObject fashionIsNew;

        // 快捷精炼
        private GameObject btn_quickRefine;

        // 右键属性界面
        private UILabel label_heroType;
        private UILabel label_strength;
        private UILabel label_intelligence;
        private UILabel label_stamina;
        private UILabel label_fight;
        private UILabel label_agility;
        private UILabel label_spirit;
        private UILabel label_luck;

        // 底部按钮
        private GameObject btn_attriPage;
        private GameObject btn_skillPage;
        private GameObject btn_evolvePage;   // 进阶界面
        private GameObject btn_artifactPage;

        // 底部按钮未解锁状态
        private GameObject attri_lockObj;
        private GameObject skill_lockObj;
        private GameObject evolve_lockObj;
        private GameObject artifact_lockObj;
        
        // 人物模型
        private GameObject model_hero1;
        private GameObject model_hero2;
        private GameObject model_hero3;
        private GameObject model_hero4;

        // 属性界面
        private GameObject flAttri;
        private GameObject slAttri;
        private GameObject btn_selectAttri;
        /// <summary>
        /// "haveNew" badges on the four bottom buttons, which RefreshNewLogic turns on or off.
        /// </summary>
        private GameObject skill_new, attri_new, evolve_new, artifact_new;
        /// <summary>
        /// Drag area whose DragedModel SetModelUI points at the one hero model it shows.
        /// </summary>
        private DragModel heroBg;

        //人物二级属性
        private UILabel label_hp;
        private UILabel label_hit;
        private UILabel label_dodge;
        private UILabel label_atkSpd;
        private UILabel label_critical;
        private UILabel label_tenacity;
        private UILabel label_phyAtk;
        private UILabel label_armour;
        private UILabel label_arp;
        private UILabel label_magAtk;
        private UILabel label_magRes;
        private UILabel label_mgp;

        /// <summary>
        /// Which attribute page is visible: "fl" or "sl". OnWindowOpen clears it to empty, and
        /// SelectAttriPage treats any value other than "fl" like "sl", so the first toggle on open
        /// always lands on "fl".
        /// </summary>
        private string curSelect;

        /// <summary>
        /// Looks up and caches every child the window uses. Each lookup ends in .gameObject or is
        /// used right away, so a renamed or missing child in the prefab fails here rather than
        /// later in a handler.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            // The typed lookups return the component itself, while the untyped ones return an
            // object whose .gameObject is kept.
            heroBg = MMUIHelper.FindDeepChild<DragModel>(gameObject, "heroBg");
            btn_efSwitch = MMUIHelper.FindDeepChild(gameObject, "btn_efSwitch").gameObject;
            fashionIsNew = MMUIHelper.FindDeepChild(gameObject, "isNew").gameObject;
            btn_quickRefine = MMUIHelper.FindDeepChild(gameObject, "btn_quickRefine").gameObject;


            // 装备左右按钮 相关信息
            EquipInfoDetail = MMUIHelper.FindDeepChild(gameObject, "EquipInfo").gameObject;

            // Equip and fashion panels both have children named "Left", "Right", "Helmet" and
            // "Weapon", so each lookup is scoped to its own parent to keep one panel's slots from
            // resolving to the other's.
            eLeft = MMUIHelper.FindDeepChild(EquipInfoDetail, "Left").gameObject;
            //左栏位
            Helmet = MMUIHelper.FindDeepChild(eLeft, "Helmet").gameObject;
            Weapon = MMUIHelper.FindDeepChild(eLeft, "Weapon").gameObject;
            Glove = MMUIHelper.FindDeepChild(eLeft, "Glove").gameObject;
            Ring = MMUIHelper.FindDeepChild(eLeft, "Ring").gameObject;

            //右栏位
            eRight = MMUIHelper.FindDeepChild(EquipInfoDetail, "Right").gameObject;
            Armour = MMUIHelper.FindDeepChild(eRight, "Armour").gameObject;
            Necklace = MMUIHelper.FindDeepChild(eRight, "Necklace").gameObject;
            OHWeapon = MMUIHelper.FindDeepChild(eRight, "OHWeapon").gameObject;
            Boots = MMUIHelper.FindDeepChild(eRight, "Boots").gameObject;


            //获得每个栏位的jewelpanel
            Helmet_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Helmet, "jewelPanel");
            Weapon_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Weapon, "jewelPanel");
            Glove_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Glove, "jewelPanel");
            Ring_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Ring, "jewelPanel");
            Armour_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Armour, "jewelPanel");
            Necklace_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Necklace, "jewelPanel");
            OHWeapon_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(OHWeapon, "jewelPanel");
            Boots_Jewels = MMUIHelper.FindDeepChild<JewelPanelHelper>(Boots, "jewelPanel");

            // 时装左右按钮 相关信息
            FashionInfoDetail = MMUIHelper.FindDeepChild(gameObject, "FashionInfo").gameObject;

            fLeft = MMUIHelper.FindDeepChild(FashionInfoDetail, "Left").gameObject;
            //左栏位
            Fashion_Helmet = MMUIHelper.FindDeepChild(fLeft, "Helmet").gameObject;
            Fashion_Bracer = MMUIHelper.FindDeepChild(fLeft, "Bracer").gameObject;
            Fashion_Belt = MMUIHelper.FindDeepChild(fLeft, "Belt").gameObject;

            //右栏位
            fRight = MMUIHelper.FindDeepChild(FashionInfoDetail, "Right").gameObject;
            Fashion_Mask = MMUIHelper.FindDeepChild(fRight, "Mask").gameObject;
            Fashion_Weapon = MMUIHelper.FindDeepChild(fRight, "Weapon").gameObject;
            Fashion_Wing = MMUIHelper.FindDeepChild(fRight, "Wing").gameObject;

            flAttri = MMUIHelper.FindDeepChild(gameObject, "flAttri").gameObject;
            slAttri = MMUIHelper.FindDeepChild(gameObject, "slAttri").gameObject;
            btn_selectAttri = MMUIHelper.FindDeepChild(gameObject, "detailAttri").gameObject;

            // 获取人物属性label
            GameObject flAttri_left = flAttri.transform.FindChild("left").gameObject;
            label_heroType = MMUIHelper.FindDeepChild<UILabel>(flAttri_left, "label_heroType");
            label_strength = MMUIHelper.FindDeepChild<UILabel>(flAttri_left, "label_strength");
            label_intelligence = MMUIHelper.FindDeepChild<UILabel>(flAttri_left, "label_intelligence");
            label_stamina = MMUIHelper.FindDeepChild<UILabel>(flAttri_left, "label_stamina");

            GameObject flAttri_right = flAttri.transform.FindChild("right").gameObject;
            label_fight = MMUIHelper.FindDeepChild<UILabel>(flAttri_right, "label_fight");
            label_agility = MMUIHelper.FindDeepChild<UILabel>(flAttri_right, "label_agility");
            label_spirit = MMUIHelper.FindDeepChild<UILabel>(flAttri_right, "label_spirit");
            label_luck = MMUIHelper.FindDeepChild<UILabel>(flAttri_right, "label_luck");

            // 获取底部栏按钮点击
            GameObject BottomButtons = MMUIHelper.FindDeepChild(gameObject, "BottomButton").gameObject;
            btn_attriPage = MMUIHelper.FindDeepChild(BottomButtons, "btn_attri").gameObject;
            btn_skillPage = MMUIHelper.FindDeepChild(BottomButtons, "btn_skill").gameObject;
            btn_evolvePage = MMUIHelper.FindDeepChild(BottomButtons, "btn_evolve").gameObject;
            btn_artifactPage = MMUIHelper.FindDeepChild(BottomButtons, "btn_artifact").gameObject;

            // 获取模型背景框各个人物模型
            GameObject HeroModelBg = MMUIHelper.FindDeepChild(gameObject, "HeroModelBg").gameObject;
            model_hero1 = MMUIHelper.FindDeepChild(HeroModelBg, "Hero_1").gameObject;
            model_hero2 = MMUIHelper.FindDeepChild(HeroModelBg, "Hero_2").gameObject;
            model_hero3 = MMUIHelper.FindDeepChild(HeroModelBg, "Hero_3").gameObject;
            model_hero4 = MMUIHelper.FindDeepChild(HeroModelBg, "Hero_4").gameObject;

            // Each bottom button holds its own "haveNew" child, so the search is scoped to each
            // button.
            skill_new = MMUIHelper.FindDeepChild(btn_skillPage, "haveNew").gameObject;
            attri_new = MMUIHelper.FindDeepChild(btn_attriPage, "haveNew").gameObject;
            evolve_new = MMUIHelper.FindDeepChild(btn_evolvePage, "haveNew").gameObject;
            artifact_new = MMUIHelper.FindDeepChild(btn_artifactPage, "haveNew").gameObject;

            // 属性栏位未解锁状态
            attri_lockObj = btn_attriPage.transform.FindChild("lock").gameObject;
            skill_lockObj = btn_skillPage.transform.FindChild("lock").gameObject;
            evolve_lockObj = btn_evolvePage.transform.FindChild("lock").gameObject;
            artifact_lockObj = btn_artifactPage.transform.FindChild("lock").gameObject;

            // 获取人物二级属性
            label_hp = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_hp");
            label_hit = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_hit");
            label_dodge = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_dodge");
            label_atkSpd = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_atkSpd");
            label_critical = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_critical");
            label_tenacity = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_tenacity");
            label_phyAtk = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_phyAtk");
            label_armour = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_armour");
            label_arp = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_arp");
            label_magAtk = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_magAtk");
            label_magRes = MMUIHelper.FindDeepChild<UILabel>(slAttri, "label_magRes");
            label_mgp = MMUIHelper.FindDeepChild<UILabel>(slAttri,"label_mgp");
        }
        #region 新功能系统
        /// <summary>
        /// Receives every NewLogicManager notice and redraws the badges only for the five keys that
        /// affect this window; other keys are ignored.
        /// </summary>
        public void HandleNewLogicChange(string key)
        {
            if (key == "NewSkillLogicDataChange" || key == "NewAttriLogicDataChange" || key == "NewArtifactDataChange" || key == "NewUpgrade" || key == "NewFashionDataChange")
            {
                RefreshNewLogic();
            }
        }
        /// <summary>
        /// Recomputes all five badges from NewLogicManager's current flags instead of patching one,
        /// so the outcome does not depend on which notice arrived.
        /// </summary>
        private void RefreshNewLogic()
        {

            // Clearing first means a flag that went false hides its badge; the checks below then
            // turn on only the badges whose flag is true.
            skill_new.SetActive(false);
            attri_new.SetActive(false);
            evolve_new.SetActive(false);
            artifact_new.SetActive(false);
            fashionIsNew.SetActive(false);
            if (Singleton<NewLogicManager>.Instance.HaveNewSkill)
            {
                skill_new.SetActive(true);
            }
            if (Singleton<NewLogicManager>.Instance.HaveNewAttriPoint)
            {
                attri_new.SetActive(true);
            }
            if (Singleton<NewLogicManager>.Instance.IsUpgradeAvailable)
            {
                evolve_new.SetActive(true);
            }
            if (Singleton<NewLogicManager>.Instance.HaveNewActivate)
            {
                artifact_new.SetActive(true);
            }
            if (Singleton<NewLogicManager>.Instance.HaveNewFashion)
            {
                fashionIsNew.SetActive(true);
            }

        }
        #endregion
        


        /// <summary>
        /// Wires the window once: event subscriptions that OnDestroy removes, plus click handlers
        /// that assign (not add) onClick, so each button has exactly one handler.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // The same delegate type and target are removed in OnDestroy; delegate removal matches
            // by method and target, so the newly built delegate there still unsubscribes this one.
            Singleton<NewLogicManager>.Instance.NewLogicEvent += new NewLogicManager.NewLogicEventHandler(HandleNewLogicChange);

            // The MessageManager listener added here is removed in OnDestroy.
            Register("Data");
            // Each page button only opens another window by name; the lock overlays do not stop
            // these clicks here.
            UIEventListener.Get(btn_skillPage).onClick = OpenSkillPage;
            UIEventListener.Get(btn_attriPage).onClick = OpenAddAttriPage;
            UIEventListener.Get(btn_evolvePage).onClick = OpenEvolvePage;
            UIEventListener.Get(btn_artifactPage).onClick = OpenArtifactPage;
            UIEventListener.Get(btn_selectAttri).onClick = SelectAttriPage;
            UIEventListener.Get(btn_efSwitch).onClick = SwitchEquipFashion;

            // Quick refine acts on the current hero only; the redraw comes afterwards through the
            // "QuickRefine" message in EventHandler, not from this handler.
            UIEventListener.Get(btn_quickRefine).onClick = delegate
            {
                User.Me.CurHero.QuickRefine();
            };
        }

        /// <summary>
        /// Runs on each open: resets the attribute page, then redraws data, badges, model and lock
        /// states, because EventHandler skips messages that arrive while the window is inactive.
        /// </summary>
        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Clearing curSelect before the call below forces the first-level page, since
            // SelectAttriPage flips any non-"fl" value to "fl".
            curSelect = string.Empty;
            SelectAttriPage(btn_selectAttri);

            // Only the slot panel that is active gets refreshed here; the other is refreshed when
            // SwitchEquipFashion reveals it.
            RefreshWindowUI();
            RefreshNewLogic();
            // Re-selects and re-orients the model each time the window opens, so a rotation left
            // from an earlier drag does not carry over.
            SetModelUI();
            RefreshBtnUnlockState();
        }
        /// <summary>
        /// Adds EventHandler as a MessageManager listener for the given message type.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// Sorts "Data" messages by key into the redraws they need. One key can trigger more than
        /// one block: "ChangeFashion" redraws both the panels and the model.
        /// </summary>
        public void EventHandler(string key, System.Collections.Hashtable hash)
        {
            // While the window is hidden, every message is dropped; OnWindowOpen redraws
            // everything, so nothing is lost.
            if (gameObject.activeSelf)
            {
                // Changes to equipment, refining or fashion alter both the slot icons and the
                // derived attributes, so the whole window redraws.
                if (key == "ChangeEquip" || key == "Refine" || key == "GetEquip"
                    || key == "OneKeyRefine" || key == "QuickRefine" || key == "ChangeFashion"
                    || key == "GetFashion")
                {
                    RefreshWindowUI();
                }
                if (key == "ModuleUnlock")
                {
                    RefreshBtnUnlockState();
                }

                // Only a fashion change alters the model's look, so only this key reapplies
                // fashion to the model.
                if (key == "ChangeFashion")
                {
                    SetModelUI();
                }
                // Gem changes also go through the full redraw, which reaches each slot's gem panel
                // via RefreshEquipDetail.
                if (key == "EquipJewel" || key == "UnEquipJewel"||key=="UnloadAllJewel"||key == "UnloadOneEquipJewel"||key=="UnloadOneKindJewel")
                    RefreshWindowUI();
            }
        }

        /// <summary>
        /// Undoes both subscriptions made in OnInitialize, so the singletons keep no handler
        /// pointing at this destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= new NewLogicManager.NewLogicEventHandler(HandleNewLogicChange);
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        // 刷新界面
        private void RefreshWindowUI()
        {
            // Shows quick refine only when all three hold: the hero has something to refine, the
            // Refine module is unlocked, and the guide with GuiderId 4 has finished; if any one
            // fails, the button hides.
            if (User.Me.CurHero.HaveAnyNormalRefine() &&
                 Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Refine) 
               && Singleton<GuiderManager>.Instance.FOGuiderList.Find(g => g.GuiderId == 4).IsFinished)
                btn_quickRefine.SetActive(true);
            else
                btn_quickRefine.SetActive(false);



            // Each of these calls returns at once when its panel is inactive, so only the visible
            // side is redrawn.
            RefreshEquipDetail();
            RefreshFashionDetail();

            // The hero type text comes from the hero type plus the UpgradeManager's current level
            // cast to int.
            label_heroType.text = HeroUIUtil.GetHeroTypeDes(User.Me.CurHero.HeroType, (int)Singleton<UpgradeManager>.Instance.currentLevel);
            // The "0" format rounds to a whole number, for example a strength of 12.6 shows as
            // "13".
            label_strength.text = User.Me.CurHero.FinalFLAttribute.Strength.ToString("0");
            label_intelligence.text = User.Me.CurHero.FinalFLAttribute.Intelligence.ToString("0");
            label_stamina.text = User.Me.CurHero.FinalFLAttribute.Stamina.ToString("0");
            label_agility.text = User.Me.CurHero.FinalFLAttribute.Agility.ToString("0");
            label_spirit.text = User.Me.CurHero.FinalFLAttribute.Spirit.ToString("0");
            label_luck.text = User.Me.CurHero.FinalFLAttribute.Luck.ToString("0");
            // Combat power is printed with default formatting, unlike the rounded attributes.
            label_fight.text = User.Me.CurHero.TotalPower.ToString();

            label_hp.text = User.Me.CurHero.FinalAttribute.HP.ToString("0");
            label_hit.text = User.Me.CurHero.FinalAttribute.Hit.ToString("0");
            label_dodge.text = User.Me.CurHero.FinalAttribute.Dodge.ToString("0");
            // Attack speed is derived as attacks per second from the interval: an interval of 0.8
            // gives 1 / 0.8 = 1.25, shown as "1.25". Float division by a zero interval gives
            // infinity rather than throwing.
            label_atkSpd.text = (1f / User.Me.CurHero.AttackInterval).ToString("0.00");
            label_critical.text = User.Me.CurHero.FinalAttribute.Critical.ToString("0");
            label_tenacity.text = User.Me.CurHero.FinalAttribute.Tenacity.ToString("0");
            label_phyAtk.text = User.Me.CurHero.FinalAttribute.PhyAttack.ToString("0");
            label_armour.text = User.Me.CurHero.FinalAttribute.Armour.ToString("0");
            label_arp.text = User.Me.CurHero.FinalAttribute.Arp.ToString("0");
            label_magAtk.text = User.Me.CurHero.FinalAttribute.MagAttack.ToString("0");
            label_magRes.text = User.Me.CurHero.FinalAttribute.MagicRes.ToString("0");
            label_mgp.text = User.Me.CurHero.FinalAttribute.Mgp.ToString("0");


        }

        //刷新装备界面
        void RefreshEquipDetail()
        {
            // Skips all work while the equipment panel is hidden; SwitchEquipFashion calls this
            // again right after showing it.
            if (EquipInfoDetail.activeSelf)
            {
                Helmet.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                Weapon.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                Glove.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                Ring.GetComponent<WearedEquipItemUI>().SetEquipInfo();

                Armour.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                Necklace.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                OHWeapon.GetComponent<WearedEquipItemUI>().SetEquipInfo();
                Boots.GetComponent<WearedEquipItemUI>().SetEquipInfo();

                // Each gem panel is told which slot it belongs to; the pairing of panel and
                // EquipPos must match the slot object it was found under in LoadContent.
                Helmet_Jewels.SetJewels(EquipPos.Helmet);
                Weapon_Jewels.SetJewels(EquipPos.Weapon);
                Glove_Jewels.SetJewels(EquipPos.Glove);
                Ring_Jewels.SetJewels(EquipPos.Ring);
                Armour_Jewels.SetJewels(EquipPos.Armour);
                Necklace_Jewels.SetJewels(EquipPos.Necklace);
                OHWeapon_Jewels.SetJewels(EquipPos.OHWeapon);
                Boots_Jewels.SetJewels(EquipPos.Boots);
            }

        }

        // 刷新时装界面
        void RefreshFashionDetail()
        {
            // Same guard as the equipment refresh: fashion slots redraw only while their panel is
            // shown.
            if (FashionInfoDetail.activeSelf)
            {
                Fashion_Helmet.GetComponent<WearedFashionItemUI>().SetFashionInfo();
                Fashion_Bracer.GetComponent<WearedFashionItemUI>().SetFashionInfo();
                Fashion_Belt.GetComponent<WearedFashionItemUI>().SetFashionInfo();
                Fashion_Mask.GetComponent<WearedFashionItemUI>().SetFashionInfo();
                Fashion_Weapon.GetComponent<WearedFashionItemUI>().SetFashionInfo();
                Fashion_Wing.GetComponent<WearedFashionItemUI>().SetFashionInfo();
            }

        }
        /// <summary>
        /// Shows the model matching the current hero's ID, applies that hero's fashion to it and
        /// hands it to the drag area. An ID other than 1 to 4 leaves every model hidden and
        /// DragedModel unchanged.
        /// </summary>
        private void SetModelUI()
        {
            // All four are hidden first, so switching heroes never leaves two models visible.
            model_hero1.SetActive(false);
            model_hero2.SetActive(false);
            model_hero3.SetActive(false);
            model_hero4.SetActive(false);

            // Every model returns to a yaw of -180, which clears any rotation from dragging before
            // the selected model is shown.
            model_hero1.transform.localEulerAngles = new Vector3(0, -180, 0);
            model_hero2.transform.localEulerAngles = new Vector3(0, -180, 0);
            model_hero3.transform.localEulerAngles = new Vector3(0, -180, 0);
            model_hero4.transform.localEulerAngles = new Vector3(0, -180, 0);
            // Models map to IDs by position: ID 2 shows Hero_2.
            switch (User.Me.CurHero.ID)
            {
                case 1:
                    model_hero1.SetActive(true);
                    Singleton<FashionManager>.Instance.RefreshRoleFashion(model_hero1.GetComponent<IxdeZo.Fashion.FashionCpt>());
                    heroBg.DragedModel = model_hero1;
                    break;
                case 2:
                    model_hero2.SetActive(true);
                    Singleton<FashionManager>.Instance.RefreshRoleFashion(model_hero2.GetComponent<IxdeZo.Fashion.FashionCpt>());

                    heroBg.DragedModel = model_hero2;
                    break;
                case 3:
                    model_hero3.SetActive(true);
                    Singleton<FashionManager>.Instance.RefreshRoleFashion(model_hero3.GetComponent<IxdeZo.Fashion.FashionCpt>());
                    heroBg.DragedModel = model_hero3;
                    break;
                case 4:
                    model_hero4.SetActive(true);
                    Singleton<FashionManager>.Instance.RefreshRoleFashion(model_hero4.GetComponent<IxdeZo.Fashion.FashionCpt>());
                    heroBg.DragedModel = model_hero4;
                    break;

            }
        }

        //根据主将是否解锁 解锁该按钮 
        void RefreshBtnUnlockState()
        {
            // Writes the unlock-stage caption on each lock overlay from that module's UnlockStage
            // in AllModuleUnlockData; it is filled in even for modules that end up unlocked below.
            attri_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" + Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.Attribute].UnlockStage.ToString() + "关";
            skill_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" + Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.Skill].UnlockStage.ToString() + "关";
            evolve_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" + Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.Upgrade].UnlockStage.ToString() + "关";
            artifact_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" + Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.Artifact].UnlockStage.ToString() + "关";

            // Every lock starts shown and is then hidden per unlocked module, so the outcome
            // depends only on the current unlocked list.
            attri_lockObj.SetActive(true);
            skill_lockObj.SetActive(true);
            evolve_lockObj.SetActive(true);
            artifact_lockObj.SetActive(true);
            // The evolve button's caption follows UpgradeManager's TargetType: one text for
            // Upgrade, another for any other type.
            if (Singleton<UpgradeManager>.Instance.TargetType == UpgradeType.Upgrade)
            {
                MMUIHelper.FindDeepChild<UILabel>(btn_evolvePage, "Label").text = "进阶";
            }
            else
            {
                MMUIHelper.FindDeepChild<UILabel>(btn_evolvePage, "Label").text = "转生";
            }

            // Each lock hides only if its module is in UnlockedModuleList; this method runs again
            // on the "ModuleUnlock" message.
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Attribute))
            {
                attri_lockObj.SetActive(false);
            }
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Skill))
            {
                skill_lockObj.SetActive(false);
            }
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Upgrade))
            {
                evolve_lockObj.SetActive(false);
            }
            if (Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.Artifact))
            {
                artifact_lockObj.SetActive(false);
            }
           
        }

        /// <summary>
        /// Each bottom button opens its sub-window by name, with no parameters.
        /// </summary>
        void OpenAddAttriPage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("AddAttriWindow");
        }

        void OpenSkillPage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("SkillWindow");
        }

        void OpenEvolvePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("UpgradeWindow");
        }

        /// <summary>
        /// Opens the artifact window showing the hero's last artifact, or shows a short localized
        /// message when the hero has none.
        /// </summary>
        void OpenArtifactPage(GameObject button)
        {
            if (User.Me.CurHero.ArtifactList.Count > 0)
            {
                // The last entry is passed: with three artifacts this is index 3 - 1 = 2.
                Singleton<MMUIManager>.Instance.OpenWindow("ArtifactWindow",MMUIHelper.Hash("ArtifactInfo",User.Me.CurHero.ArtifactList[User.Me.CurHero.ArtifactList.Count - 1]));
            }
            else
            {
                MessageHelper.ShowShortMessage(Localization.Get("noArtifact"));
            }
        }

        /// <summary>
        /// Toggles between the equipment and fashion panels. It swaps the button sprite, replays
        /// the slide-in tweens of the panel now shown and refreshes that panel.
        /// </summary>
        void SwitchEquipFashion(GameObject button)
        {
            // The panel that is visible when clicked decides the direction: equipment visible
            // means switch to fashion.
            if (EquipInfoDetail.activeSelf)// 点击后
            {
                btn_efSwitch.GetComponent<UISprite>().spriteName = "juese_1_2";
                btn_efSwitch.GetComponent<UIButton>().normalSprite = "juese_1_2";
                //装备界面消失
                EquipInfoDetail.SetActive(false);
                FashionInfoDetail.SetActive(true);

                // ResetToBeginning before PlayForward restarts the slide from its start position
                // each time, even when an earlier play had finished.
                fLeft.GetComponent<TweenPosition>().ResetToBeginning();
                fLeft.GetComponent<TweenPosition>().PlayForward();
                fRight.GetComponent<TweenPosition>().ResetToBeginning();
                fRight.GetComponent<TweenPosition>().PlayForward();

                //刷新时装界面（通知时装界面刷新）
                RefreshFashionDetail();
            }
            else
            {
                btn_efSwitch.GetComponent<UISprite>().spriteName = "juese_1_1";
                btn_efSwitch.GetComponent<UIButton>().normalSprite = "juese_1_1";
                // The refresh comes after SetActive(true) because RefreshEquipDetail returns early
                // while the panel is inactive.
                EquipInfoDetail.SetActive(true);
                //装备界面重现
                FashionInfoDetail.SetActive(false);

                eLeft.GetComponent<TweenPosition>().ResetToBeginning();
                eLeft.GetComponent<TweenPosition>().PlayForward();
                eRight.GetComponent<TweenPosition>().ResetToBeginning();
                eRight.GetComponent<TweenPosition>().PlayForward();

                //刷新装备界面（通知装备界面刷新）
                RefreshEquipDetail();



            }
        }

        /// <summary>
        /// Flips between the first-level (flAttri) and second-level (slAttri) attribute pages. The
        /// arrow button turns 180 degrees on the second page and returns to no rotation on the
        /// first.
        /// </summary>
        void SelectAttriPage(GameObject button)
        {
            // Only "fl" leads to the second page; "sl" or the empty value set on open both show
            // the first page.
            if (curSelect == "fl")
            {
                curSelect = "sl";
                slAttri.SetActive(true);
                flAttri.SetActive(false);
                btn_selectAttri.transform.localRotation = Quaternion.Euler(0, 0, 180);
            }
            else
            {
                curSelect = "fl";
                slAttri.SetActive(false);
                flAttri.SetActive(true);
                btn_selectAttri.transform.localRotation = Quaternion.identity;
            }
        }
    }
}
