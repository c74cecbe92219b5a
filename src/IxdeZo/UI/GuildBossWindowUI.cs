/*
 * Drives the guild boss window: it shows the guild icon, guild gold, remaining daily challenges
 * and the encourage cost and bonus, and fills a looping scroll with one bar per boss. LoadContent
 * caches widgets by name. OnInitialize wires the buttons and subscribes to the "Data" message
 * channel and to NewLogicManager's event, and OnDestroy removes both through Obsolete. Opening the
 * window, or a RefreshGuildBossData message, refreshes the labels and rebuilds the scroll from
 * GuildDataManager's current guild status, while an encourage message refreshes labels only.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IxdeZo.Data;
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.UI
{
	using System.Collections.Generic;
	using System;

    public class GuildBossWindowUI : TELSAFENBaseWindow
    {
        public GameObject BossInfoBarPrefeb;
        private UILabel curGuildGold;
        private GameObject guildRankBtn;
        private GameObject lootBtn;
        private GameObject encourageBtn;
        private GameObject backBtn;
        private GameObject helpBtn;
        private GameObject haveNewTag;

        private UILabel remainChanceLabel;
        private UIScrollView GuildBossScroll;
        private UILabel encourageCostLabel;
        private UISprite guildIcon;
        private UILabel encourageCountLabel;
        private UILabel encourageInsLabel;

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Subscribes EventHandler to the "Data" channel. Obsolete removes only that channel,
            // so a listener added through Register with another type would not be removed there.
            Register("Data");
            // Uses button references that LoadContent must already have filled.
            UIEventListener.Get(guildRankBtn).onClick = OnGuildRankBtnClick;
            UIEventListener.Get(lootBtn).onClick = OnLootBtnClick;
            UIEventListener.Get(encourageBtn).onClick = OnEncourageBtnClick;
            UIEventListener.Get(backBtn).onClick = OnBackBtnClick;
            UIEventListener.Get(helpBtn).onClick = OnHelpBtnClick;
            // Undone in Obsolete; otherwise the event keeps a delegate to this window and invokes
            // it after destruction.
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public override void OnDestroy()
        {
            // Detaches both listeners before the base teardown.
            Obsolete();
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, TELSAFENWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Labels first, then the scroll; both read the current guild status from
            // GuildDataManager.
            RefreshUI();
            RefreshBossScroll();
        }

        public override void LoadContent()
        {

            curGuildGold = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "goldLabel").gameObject.
                GetComponent<UILabel>();
            guildRankBtn = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "btn_rank").gameObject;
            lootBtn = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "btn_loot").gameObject;
            encourageBtn = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "btn_encourage").gameObject;
            backBtn = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            helpBtn = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "btn_help").gameObject;
            haveNewTag = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "haveNew").gameObject;

            remainChanceLabel = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "requestTime").gameObject.
                GetComponent<UILabel>();
            GuildBossScroll = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "BossScroll").gameObject.
                GetComponent<UIScrollView>();
            encourageCostLabel = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "diamondLabel").gameObject.
                GetComponent<UILabel>();
            guildIcon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "guildIcon").gameObject.GetComponent<UISprite>();
            encourageCountLabel = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "encourageCountLabel").gameObject.
                GetComponent<UILabel>();
            encourageInsLabel = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "encourageInsLabel").gameObject.
                GetComponent<UILabel>();
        }

        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public void HandleNewLogicChange(string key)
        {
            // Only the "NewGuild" key is handled; the badge then mirrors IsNewGuildBossLoot each
            // time the event fires.
            if (key == "NewGuild")
            {
                //set tag
                if (NewLogicManager.Instance.IsNewGuildBossLoot)
                {
                    haveNewTag.SetActive(true);
                }
                else
                {
                    haveNewTag.SetActive(false);
                }
            }
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages arriving while the window object is inactive are dropped; OnWindowOpen
            // refreshes labels and scroll when the window opens again.
            if (gameObject.activeSelf)
            {
                if (key == "GuildGold")
                {
                    // Takes the value carried in the message rather than re-reading
                    // GuildDataManager.
                    curGuildGold.text = hash["newValue"].ToString();
                }
                if (key == "RefreshGuildBossData")
                {
                    RefreshUI();
                    RefreshBossScroll();
                }
                // Encourage changes affect only labels, so the boss list is not rebuilt.
                if (key == "RefreshEncourageData")
                {
                    RefreshUI();
                }
            }
        }

        private void OnGuildRankBtnClick(GameObject btn)
        {
            GuildDataManager.Instance.AskForGuildBossRankData();
        }

        private void OnLootBtnClick(GameObject btn)
        {
            TELSAFENManager.Instance.OpenWindow("GuildBossLootPopup");
        }

        private void OnEncourageBtnClick(GameObject btn)
        {
            // 10 is the daily encourage cap; RefreshUI uses the same limit to show the full text
            // instead of a price.
            if (GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount == 10)
            {
                MessageHelper.ShowShortMessage("已达今天激励上限！");
                return;
            }
            // The next encourage costs the entry indexed by the current count, e.g. count 3 reads
            // entry 3; the cap check above stops a count of 10 from being used as an index.
            int price =
                    MonoSingleton<LocalData>.Instance
                        .GuildBossEncourageCostDataList[
                            (int)GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount]
                        .CurCost;
            // Local diamond check; only when it passes does EncourageGuildBossFight send the
            // request.
            if (User.Me.CurHero.Diamond < price)
            {
                MessageHelper.ShowShortMessage("钻石不足！");
                return;
            }
            GuildDataManager.Instance.EncourageGuildBossFight();
        }

        private void OnBackBtnClick(GameObject btn)
        {
            // Closes this window and opens the guild main window in its place.
            TELSAFENManager.Instance.CloseWindow("GuildBossWindow");
            TELSAFENManager.Instance.OpenWindow("GuildMainWindow");
        }

        private void OnHelpBtnClick(GameObject btn)
        {
            // Fixed rules text and title shown in a normal text popup; changing the limits in code
            // does not update this text.
            MessageHelper.ShowNormalText(
                "1.开启时间:每周一5:00-周日21:00.\n2.每周一5:00重置所有首领进度.\n3.每人每天有3次挑战机会,所有公会首领共用,次数在5:00刷新.\n4.每次挑战都可以获得首领奖励.\n5.如果当周所有首领都被击败,则重置所有首领进度.\n6.可以耗费钻石进行鼓舞来提高自己在公会首领战中10%攻击力,每日5:00重置.\n7.单个首领被击败后,全公会成员可在战利品弹框中领取消灭奖励.\n8.排名奖励会在每周日21:00通过邮箱发放给公会成员.\n",
                "公会首领");
        }

        private void RefreshUI()
        {
            // Sprite name is a fixed prefix plus the guild's icon ID.
            guildIcon.spriteName = "5.8_tb_" + GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID;
            // The daily total shown is the fixed 3, independent of the data.
            remainChanceLabel.text =
                "今日剩余挑战次数: " +
                GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.ChallengeChanceRemain + "/3";
            curGuildGold.text = GuildDataManager.Instance.MyGuildGoldNumber.ToString();
            // Text for the capped case; replaced by the next price whenever the count is not 10.
            encourageCostLabel.text = "已满";
            if ((int) GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount != 10)
            {
                // Wraps the list entry for the current count in EncourageCostDataObscured before
                // reading CurCost.
                EncourageCostDataObscured encourageCost =
                    new EncourageCostDataObscured(
                MonoSingleton<LocalData>.Instance.GuildBossEncourageCostDataList[
                    (int) GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount]);
                encourageCostLabel.text = encourageCost.CurCost.ToString();
            }

            encourageCountLabel.text = "鼓舞(" +
                                       GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount + ")";
            // Each encourage adds 10%: a count of 4 shows "40%".
            encourageInsLabel.text = "当前攻击加成: " +
                                     (GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.EncourageCount * 10) +
                                     "%";
            // Broadcasts on the "Data" channel; this window's own EventHandler also receives it
            // but has no branch for that key, so no refresh loop occurs.
            MessageManager.Instance.CastEvent("Data", "RefreshGuildBossUI");
        }

        private void RefreshBossScroll()
        {
            // A fresh wrapper list is built on each call; an empty boss list passes an empty list
            // on.
            List<LoopItemData> itemList = new List<LoopItemData>();
            List<GuildBossSimpleData> allList =
                GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.GuildBossDataList;
            for (int i = 0; i < allList.Count; i++)
            {
                GuildBossScrollData itemData = new GuildBossScrollData(allList[i]);
                itemList.Add(itemData);
            }

            // OnInitMemberData is passed as the callback that binds a list item object to its data
            // entry.
            GuildBossScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset
            (itemList, OnInitMemberData);
        }

        private void OnInitMemberData(LoopItemObject member, LoopItemData itemData)
        {
            // itemData comes from the list built in RefreshBossScroll, so the cast yields
            // GuildBossScrollData, and the bar component on the item widget renders its boss.
            GuildBossScrollData data = itemData as GuildBossScrollData;
            GuildBossBarUI bar = member.widget.GetComponent<GuildBossBarUI>();
            bar.InitBar(data.bossData);
        }
    }
}
