/*
 * Drives the world boss screen. LoadContent finds the child widgets by name. OnInitialize wires
 * the button handlers and subscribes to the "Data" message channel and to NewLogicManager's event,
 * and OnDestroy removes both subscriptions through Obsolete. Every open, and every
 * "RefreshWorldBossData" or "RefreshEncourageData" message, rebuilds the display in RefreshUI from
 * WorldBossManager's current state. The button handlers check remaining chances, the encourage
 * cap, diamonds and fight state on the client before they ask WorldBossManager to act or switch
 * windows through MMUIManager.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;
using IxdeZo.Stage;
using IxdeZo.Utils;
using FensaVel.UI;
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    [Hotfix(HotfixFlag.Stateless)]
    [LuaCallCSharp(GenFlag.No)]
    public class WorldBossWindowUI : MMUIBaseWindow
    {
        /// <summary>
        /// RefreshUI hides all three boss models and then re-enables the one that matches the boss
        /// type.
        /// </summary>
        private GameObject bossModel1;

        private GameObject bossModel2;

        private GameObject bossModel3;

        private UISprite bossHeadIcon;

        private UILabel bossName;

        private UILabel hpremainLabel;

        private UISprite HPbar;

        private UILabel bossIns;

        private GameObject chanllengeBtn;

        private GameObject BossInfoBar;

        private GameObject ShopBtn;

        private UILabel curCourageEssence;

        private GameObject rankBtn;

        private GameObject lootBtn;

        private GameObject encourageBtn;

        private GameObject backBtn;

        private GameObject helpBtn;

        private GameObject haveNewTag;

        private UILabel remainChanceLabel;

        private UILabel encourageCostLabel;

        private UISprite guildIcon;

        private UILabel encourageCountLabel;

        private UILabel encourageInsLabel;

        private GameObject allKillTag;

        private GameObject shopBtn;

        private UILabel bossLevel;

        private static Action ctr;

        public WorldBossWindowUI()
        {
        }

        public override void OnInitialize()
        {
            // The handlers below attach to fields that LoadContent fills, so LoadContent must have
            // run before this point. Otherwise these fields are still null when passed to
            // UIEventListener.Get.
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(rankBtn).onClick = OnRankBtnClick;
            UIEventListener.Get(lootBtn).onClick = OnLootBtnClick;
            UIEventListener.Get(encourageBtn).onClick = OnEncourageBtnClick;
            UIEventListener.Get(backBtn).onClick = OnBackBtnClick;
            UIEventListener.Get(helpBtn).onClick = OnHelpBtnClick;
            UIEventListener.Get(ShopBtn).onClick = OnShopBtnClick;
            UIEventListener.Get(chanllengeBtn).onClick = OnChanllengeBtnClick;
            // Obsolete removes this subscription, and the two must stay paired so the manager
            // stops calling into this window once it is destroyed.
            Singleton<NewLogicManager>.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public override void OnDestroy()
        {
            // Removes both subscriptions made in OnInitialize: the "Data" message listener and the
            // NewLogicEvent handler.
            Obsolete();
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Refreshes on every open because EventHandler ignores messages while the object is
            // inactive. Without this, data that changed while the window was closed would be shown
            // stale.
            RefreshUI();
            RefreshBossScroll();
            // The new-loot tag starts hidden on each open and is turned on again only by a
            // "NewGuild" logic change.
            haveNewTag.SetActive(false);
        }

        public override void LoadContent()
        {
            bossModel1 = FindChildObject("WorldBoss_1");
            bossModel2 = FindChildObject("WorldBoss_2");
            bossModel3 = FindChildObject("WorldBoss_3");
            // Each lookup searches the whole hierarchy by child name, so these strings must match
            // the prefab's child names exactly.
            bossIns = FindChildObject("bginsLable1").GetComponent<UILabel>();
            bossHeadIcon = FindChildObject("bossIcon").GetComponent<UISprite>();
            bossName = FindChildObject("bossName").GetComponent<UILabel>();
            hpremainLabel = FindChildObject("bossHPlabel").GetComponent<UILabel>();
            HPbar = FindChildObject("fillbar").GetComponent<UISprite>();
            chanllengeBtn = FindChildObject("btn_challenge");
            BossInfoBar = FindChildObject("btn_rank");
            ShopBtn = FindChildObject("btn_worldShop");
            curCourageEssence = FindChildObject("goldLabel").GetComponent<UILabel>();
            rankBtn = FindChildObject("btn_rank");
            lootBtn = FindChildObject("btn_loot");
            encourageBtn = FindChildObject("btn_encourage");
            backBtn = FindChildObject("btn_back");
            helpBtn = FindChildObject("btn_help");
            haveNewTag = FindChildObject("haveNew");
            remainChanceLabel = FindChildObject("requestTime").GetComponent<UILabel>();
            encourageCostLabel = FindChildObject("diamondLabel").GetComponent<UILabel>();
            guildIcon = FindChildObject("guildIcon").GetComponent<UISprite>();
            encourageCountLabel = FindChildObject("encourageCountLabel").GetComponent<UILabel>();
            encourageInsLabel = FindChildObject("encourageInsLabel").GetComponent<UILabel>();
            bossLevel = FindChildObject("bossLevelLabel").GetComponent<UILabel>();
            allKillTag = FindChildObject("killAllTag");
            shopBtn = FindChildObject("btn_worldShop");
        }

        private GameObject FindChildObject(string childName)
        {
            // FindDeepChild's result is cast to Component to reach its gameObject, so each lookup
            // returns the GameObject that owns the found child.
            return ((Component)MMUIHelper.FindDeepChild(gameObject, childName)).gameObject;
        }

        /// <summary>
        /// Subscribes EventHandler to the given message type. Obsolete removes it only for "Data",
        /// which is the only type registered in OnInitialize.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public void HandleNewLogicChange(string key)
        {
            // The new-loot tag is set from IsNewWorldBossLoot only when the change key is
            // "NewGuild"; any other key leaves it untouched.
            if (key == "NewGuild")
            {
                haveNewTag.SetActive(Singleton<NewLogicManager>.Instance.IsNewWorldBossLoot);
            }
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the window object is inactive are dropped, not queued.
            // OnWindowOpen makes up for this by calling RefreshUI.
            if (!gameObject.activeSelf)
            {
                return;
            }
            if (key == "CourageEssence")
            {
                // "CourageEssence" updates only the currency label, using the message's "newValue"
                // entry, without a full refresh.
                curCourageEssence.text = hash["newValue"].ToString();
            }
            // RefreshUI itself casts "RefreshWorldBossUI" on the same channel. None of these
            // branches handle that key, so a refresh does not loop back into this handler.
            if (key == "RefreshWorldBossData")
            {
                RefreshUI();
            }
            if (key == "RefreshEncourageData")
            {
                RefreshUI();
            }
        }

        private void OnRankBtnClick(GameObject btn)
        {
            Singleton<WorldBossManager>.Instance.AskForWorldBossRankData();
        }

        private void OnLootBtnClick(GameObject btn)
        {
            // Requests module data and guild rank data, then opens the popup at once without
            // waiting for the replies.
            Singleton<WorldBossManager>.Instance.GetWorldBossModuleData();
            Singleton<WorldBossManager>.Instance.AskForWorldBossGuildRankData();
            Singleton<MMUIManager>.Instance.OpenWindow("WorldBossLootPopup");
        }

        private void OnEncourageBtnClick(GameObject btn)
        {
            // Ten encouragements per day is the cap. The current count also serves as the index
            // into the cost table, so the cap check must run before indexing: a count of 3 reads
            // entry 3, the cost of the fourth encouragement.
            int encourageCount = Singleton<WorldBossManager>.Instance.EncourageCount;
            if (encourageCount == 10)
            {
                MessageHelper.ShowShortMessage("已达今天激励上限！");
                return;
            }
            int cost = MonoSingleton<LocalData>.Instance.WorldBossEncourageCostDataList[encourageCount].CurCost;
            // The diamond check runs on the client, and EncourageWorldBossFight is reached only
            // when the hero can afford the next cost.
            if (User.Me.CurHero.Diamond < cost)
            {
                MessageHelper.ShowShortMessage("钻石不足！");
                return;
            }
            Singleton<WorldBossManager>.Instance.EncourageWorldBossFight();
        }

        private void OnBackBtnClick(GameObject btn)
        {
            // Closes this window before opening the castle window.
            Singleton<MMUIManager>.Instance.CloseWindow("WorldBossWindow");
            Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
        }

        private void OnShopBtnClick(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("WorldBossWindow");
            // The hash tells StoreWindow to open on the "World" page and records this window as
            // the source.
            Singleton<MMUIManager>.Instance.OpenWindow("StoreWindow", MMUIHelper.Hash("Page", "World", "Source", "WorldBossWindow"));
        }

        private void OnChanllengeBtnClick(GameObject btn)
        {
            // The checks run in order: remaining chances, a fight already in progress or pending,
            // the stage's own availability check, then boss availability. The first failure ends
            // the click; the stage check shows no message here.
            if (Singleton<WorldBossManager>.Instance.ChallengeChanceRemain == 0)
            {
                MessageHelper.ShowShortMessage("今天的挑战次数已用尽，请等待刷新！");
                return;
            }
            StageShell stageShell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            if (stageShell.m_FightingWorldBoss || stageShell.m_PendingWorldBoss)
            {
                MessageHelper.ShowShortMessage("请先完成当前的挑战！");
                return;
            }
            if (!stageShell.GetChallengeAvailable())
            {
                return;
            }
            if (!Singleton<WorldBossManager>.Instance.IsWorldBossAvailable)
            {
                MessageHelper.ShowShortMessage("深渊首领战正在结算，暂不开放！");
                return;
            }
            // The lambda reads CurSelectWorldBoss when the player confirms, not when the button
            // was pressed. A selection change while the popup is open therefore changes which
            // level starts.
            Action onConfirm = () =>
            {
                Singleton<WorldBossManager>.Instance.StartWorldBossFight(Singleton<WorldBossManager>.Instance.CurSelectWorldBoss.LevelID);
            };
            string content = "确认开始挑战？将消耗一次挑战次数";
            Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", content, "action_yes", onConfirm));
        }

        private void OnHelpBtnClick(GameObject btn)
        {
            MessageHelper.ShowNormalText("1.每天5:00-24:00，可参与挑战深渊首领.\n2.每天24：00，会根据玩家对深渊首领造成的伤害量排名结算奖励，对深渊首领造成伤害量前三公会的公会成员也可获得奖励.\n3.每天可挑战3次.\n4.深渊首领被击杀后会提升等级再次出现.\n5.可花费少量钻石进行鼓舞，鼓舞可提升角色在深渊首领战斗中的伤害能力.", "深渊首领说明");
        }

        private void RefreshUI()
        {
            WorldBossManager bossManager = Singleton<WorldBossManager>.Instance;
            WorldBossSimpleData bossData = bossManager.CurWorldBossData;
            // The denominator 3 is fixed text and is not read from WorldBossManager.
            remainChanceLabel.text = "今日剩余挑战次数: " + bossManager.ChallengeChanceRemain.ToString() + "/3";
            ObscuredInt courageEssence = bossManager.MyCourageEssenceNumber;
            curCourageEssence.text = courageEssence.ToString();
            // Defaults to the full-cap text. It is replaced with the next cost only while the
            // count is below 10, which also keeps the cost-table index in range.
            encourageCostLabel.text = "已满";
            int encourageCount = bossManager.EncourageCount;
            if (encourageCount != 10)
            {
                WorldBossEncourageCostDataObscured costData = new WorldBossEncourageCostDataObscured(MonoSingleton<LocalData>.Instance.WorldBossEncourageCostDataList[encourageCount]);
                encourageCostLabel.text = costData.CurCost.ToString();
            }
            encourageCountLabel.text = "鼓舞(" + bossManager.EncourageCount.ToString() + ")";
            // Each encouragement adds 10 percent; for example, 4 encouragements display 40%.
            int attackBonus = 10 * encourageCount;
            encourageInsLabel.text = "当前攻击加成: " + attackBonus.ToString() + "%";

            // All three models are hidden first. A BossType outside 1 to 3 then leaves no model
            // shown and keeps the previous icon, name and description text.
            bossModel1.SetActive(false);
            bossModel2.SetActive(false);
            bossModel3.SetActive(false);
            switch (bossData.BossType)
            {
                case 1:
                    bossHeadIcon.spriteName = "WBOSS_1";
                    bossModel1.SetActive(true);
                    bossName.text = "熔岩领主拉瓦";
                    bossIns.text = "召唤火雨，持续灼伤敌人";
                    break;
                case 2:
                    bossHeadIcon.spriteName = "WBOSS_2";
                    bossModel2.SetActive(true);
                    bossName.text = "极地巨人诺森";
                    bossIns.text = "召唤冰爆，伤害敌人并降低攻速";
                    break;
                case 3:
                    bossHeadIcon.spriteName = "WBOSS_3";
                    bossModel3.SetActive(true);
                    bossName.text = "风暴巨龙斯多姆";
                    bossIns.text = "召唤雷霆，伤害敌人并几率造成晕眩";
                    break;
            }

            // The level is BossID modulo 50, with 0 shown as 50. BossID 73 gives level 23; BossID
            // 100 gives 0, which displays as 50.
            int level = bossData.BossID % 50;
            bossLevel.text = "等级" + level.ToString();
            if (level == 0)
            {
                bossLevel.text = "等级50";
            }

            // Both widgets are reset first, so the challenge button comes back once the boss has
            // HP again. With no HP left, the button is hidden and the all-killed tag shown.
            chanllengeBtn.SetActive(true);
            allKillTag.SetActive(false);
            if ((double)bossData.HPRemain == 0d)
            {
                chanllengeBtn.SetActive(false);
                allKillTag.SetActive(true);
            }
            // The percentage is truncated to two decimals. HPRemain 1234 of 5000 gives a ratio of
            // 0.2468, which scales to 2468 and shows as 24.68%; the bar takes the unrounded ratio.
            double hpRatio = (double)bossData.HPRemain / (double)bossData.totalHP;
            int hpPercentTimes100 = (int)(hpRatio * 10000d);
            float hpPercent = hpPercentTimes100 / 100f;
            hpremainLabel.text = "剩余生命 " + hpPercent.ToString() + "%";
            HPbar.fillAmount = (float)hpRatio;
            // Tells other listeners on the "Data" channel that the world boss display has been
            // refreshed.
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshWorldBossUI");
        }

        private void RefreshBossScroll()
        {
        }
    }
}
