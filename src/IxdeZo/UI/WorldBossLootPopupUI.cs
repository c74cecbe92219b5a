/*
 * A popup with three tabs for world boss rewards: a guild damage ranking with the top three guilds
 * and the player's own guild, a kill reward list with a claim-all button, and a damage rank reward
 * table. LoadContent finds the child objects, OnInitialize subscribes to "Data" messages and
 * NewLogicEvent and wires the buttons, and OnWindowOpen always starts on tab 1. Each tab click
 * sets curTagMode and calls RefreshUI, which branches on that mode. Claim-all grants every
 * unclaimed kill reward below the current boss, marks each level in WorldBossManager's record
 * list, saves, shows the rewards and rebuilds the kill list.
 */
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace IxdeZo.UI
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class WorldBossLootPopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// Instantiated once per damage rank reward row in RefreshRankRewardScroll. It must carry a
        /// WorldBossRankPrizeLineUI component, because each row's Init is called through it.
        /// </summary>
        public GameObject PRankColumnPrefeb;//排行奖励预制体


        /// <summary>
        /// Assigned in LoadContent. OnInitialize and the tab handlers dereference them, so they
        /// must be found before those run.
        /// </summary>
        private GameObject closeBtn;
        private GameObject receiveAllBtn;
        private GameObject guildRankPart;//公会奖励
        private GameObject killRewardPart;//个人积分奖励
        private GameObject rankRewardPart;//战项奖励

        private GameObject optionTag1;
        private GameObject optionTag2;
        private GameObject optionTag3;

        /// <summary>
        /// Badge on the second tab, shown or hidden by HandleNewLogicChange.
        /// </summary>
        private GameObject tag2New;//击杀奖励有新的

        private UIScrollView killRewardScroll;
        private GameObject guildBar1;
        private GameObject guildBar2;
        private GameObject guildBar3;
        private GameObject myGuildBar;
        private GameObject myDamageBar;
        /// <summary>
        /// 1 = guild ranking, 2 = kill rewards, 3 = damage rank rewards. The tab handlers set it;
        /// RefreshUI and OnReceiveAllBtnClick branch on it, and any other value is handled like 3
        /// by RefreshUI.
        /// </summary>
        public int curTagMode = 1;

        /// <summary>
        /// Wraps a WorldBossData so it can be handed to LoopScrollView as a LoopItemData.
        /// OnInitMemberKRewardData casts it back to read bdata.
        /// </summary>
        public class WorldBossKillRewardScrollData : LoopItemData
        {
            public WorldBossData bdata;

            public WorldBossKillRewardScrollData(WorldBossData data)
            {
                this.bdata = data;
            }
        }


        public override void OnInitialize()
        {
            base.OnInitialize();
            // Subscribes to both the message channel and NewLogicEvent. Obsolete undoes both in
            // OnDestroy.
            this.Register("Data");

            UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
            UIEventListener.Get(receiveAllBtn).onClick = OnReceiveAllBtnClick;


            UIEventListener.Get(optionTag1).onClick = OnTag1Click;
            UIEventListener.Get(optionTag2).onClick = OnTag2Click;
            UIEventListener.Get(optionTag3).onClick = OnTag3Click;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Every opening resets the window to the guild tab and refreshes it. This also covers
            // messages that EventHandler skipped while the window was inactive.
            OnTag1Click(optionTag1);
        }

        public override void LoadContent()
        {
            closeBtn = MMUIHelper.FindDeepChild(this.gameObject, "CloseButton").gameObject;
            receiveAllBtn = MMUIHelper.FindDeepChild(this.gameObject, "RecieveAllButton").gameObject;

            guildRankPart = MMUIHelper.FindDeepChild(this.gameObject, "guildRankReward").gameObject;
            killRewardPart = MMUIHelper.FindDeepChild(this.gameObject, "KillReward").gameObject;
            rankRewardPart = MMUIHelper.FindDeepChild(this.gameObject, "rankReward").gameObject;

            optionTag1 = MMUIHelper.FindDeepChild(this.gameObject, "tag1state").gameObject;
            optionTag2 = MMUIHelper.FindDeepChild(this.gameObject, "tag2state").gameObject;
            // Searched under optionTag2, so it must be found after optionTag2 is assigned.
            tag2New = MMUIHelper.FindDeepChild(optionTag2, "haveNew").gameObject;
            optionTag3 = MMUIHelper.FindDeepChild(this.gameObject, "tag3state").gameObject;

            // The same object must also carry a LoopScrollView, which RefreshKillRewardScroll
            // fetches.
            killRewardScroll = MMUIHelper.FindDeepChild(this.gameObject, "killScroll").gameObject.GetComponent<UIScrollView>();

            guildBar1 = MMUIHelper.FindDeepChild(this.gameObject, "guildBar1").gameObject;
            guildBar2 = MMUIHelper.FindDeepChild(this.gameObject, "guildBar2").gameObject;
            guildBar3 = MMUIHelper.FindDeepChild(this.gameObject, "guildBar3").gameObject;
            myGuildBar = MMUIHelper.FindDeepChild(this.gameObject, "myguild").gameObject;

            myDamageBar = MMUIHelper.FindDeepChild(this.gameObject, "mydamage").gameObject;
        }


        // 消息订阅注册
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        // 取消消息订阅
        public void Obsolete()
        {
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
            // Removes the listener by the literal "Data". This matches Register only because
            // OnInitialize registers with that same type.
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnDestroy()
        {
            Obsolete();
            base.OnDestroy();
        }

        // 消息回调
        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the window is inactive are dropped, not queued.
            if (this.gameObject.activeSelf)
            {
                if (key == "refreshWorldBossLoot")
                {
                    RefreshUI();
                }
            }
        }

        public void HandleNewLogicChange(string key)
        {
            // Runs even while the window is hidden, so the badge on the second tab always tracks
            // IsNewWorldBossLoot.
            if (key == "NewWorldBoss")
            {
                if (NewLogicManager.Instance.IsNewWorldBossLoot)
                {
                    tag2New.SetActive(true);

                }
                else
                {
                    tag2New.SetActive(false);
                }
            }
        }

        // 事件处理 start

        // 关闭按钮被点击
        private void OnCloseBtnClick(GameObject btn)
        {
            FensaVel.UI.MMUIManager.Instance.CloseWindow("WorldBossLootPopup");
        }

        // 全部领取按钮被点击
        private void OnReceiveAllBtnClick(GameObject btn)
        {
            // Only tab 2 claims anything. RefreshUI shows this button only in that mode.
            if(curTagMode == 1)
            {

            }
            else if (curTagMode == 2)
            {
                ReceiveAllKillReward();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Each tab handler follows the same pattern. It resets all three tab sprites to the
        /// unselected name and highlights its own tab, hides all three panels and shows its own,
        /// then stores the mode before refreshing.
        /// </summary>
        private void OnTag1Click(GameObject btn)
        {
            optionTag1.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag2.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag3.GetComponent<UISprite>().spriteName = "4.1_button_2_2";

            optionTag1.GetComponent<UISprite>().spriteName = "4.1_button_2_1";

            guildRankPart.SetActive(false);
            killRewardPart.SetActive(false);
            rankRewardPart.SetActive(false);

            guildRankPart.SetActive(true);

            curTagMode = 1;

            RefreshUI();
        }

        private void OnTag2Click(GameObject btn)
        {
            optionTag1.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag2.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag3.GetComponent<UISprite>().spriteName = "4.1_button_2_2";

            optionTag2.GetComponent<UISprite>().spriteName = "4.1_button_2_1";

            guildRankPart.SetActive(false);
            killRewardPart.SetActive(false);
            rankRewardPart.SetActive(false);

            killRewardPart.SetActive(true);

            curTagMode = 2;

            RefreshUI();
        }

        private void OnTag3Click(GameObject btn)
        {
            optionTag1.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag2.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            optionTag3.GetComponent<UISprite>().spriteName = "4.1_button_2_2";

            optionTag3.GetComponent<UISprite>().spriteName = "4.1_button_2_1";

            guildRankPart.SetActive(false);
            killRewardPart.SetActive(false);
            rankRewardPart.SetActive(false);

            rankRewardPart.SetActive(true);

            curTagMode = 3;

            RefreshUI();
        }

        /// <summary>
        /// Fills the panel for the current curTagMode from WorldBossManager and LocalData, then
        /// broadcasts a refresh notice.
        /// </summary>
        public void RefreshUI()
        {
            if (curTagMode == 1)
            {
                receiveAllBtn.SetActive(false);

                // Each bar is shown only if the ranking has that many entries. With Count 2, bar 3
                // is hidden and bars 2 and 1 are filled from entries [1] and [0].
                if (WorldBossManager.Instance.GuildRankDataList.Count > 2)
                {
                    guildBar3.SetActive(true);
                    SetGuildBar(guildBar3, WorldBossManager.Instance.GuildRankDataList[2]);
                }
                else
                {
                    guildBar3.SetActive(false);
                }

                if (WorldBossManager.Instance.GuildRankDataList.Count > 1)
                {
                    guildBar2.SetActive(true);
                    SetGuildBar(guildBar2, WorldBossManager.Instance.GuildRankDataList[1]);
                }
                else
                {
                    guildBar2.SetActive(false);
                }

                if (WorldBossManager.Instance.GuildRankDataList.Count > 0)
                {
                    guildBar1.SetActive(true);
                    SetGuildBar(guildBar1, WorldBossManager.Instance.GuildRankDataList[0]);
                }
                else
                {
                    guildBar1.SetActive(false);
                }

                // Rank 0 is treated as "not ranked", so the player's guild bar is hidden then, as
                // well as when the player has no guild.
                if (!GuildDataManager.Instance.MyCurrentGuildStatus.IsInGuild || WorldBossManager.Instance.MyGuildCurRank == 0)
                {
                    myGuildBar.SetActive(false);
                }
                else
                {
                    myGuildBar.transform.FindChild("myGuildName").GetComponent<UILabel>().text = GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName;
                    myGuildBar.transform.FindChild("myGuildDamage").GetComponent<UILabel>().text = WorldBossManager.Instance.MyGuildTotalDamage.ToString();

                    // The bracketed hex codes are NGUI color markup and "[-]" ends the color.
                    // Ranks 1 to 3 each get their own color; every other rank shares one.
                    switch (WorldBossManager.Instance.MyGuildCurRank)
                    {
                        case 1:
                            myGuildBar.transform.FindChild("myGuildRank").GetComponent<UILabel>().text = "第[FFC051FF] 1 [-]名";
                            break;
                        case 2:
                            myGuildBar.transform.FindChild("myGuildRank").GetComponent<UILabel>().text = "第[AB3AFFFF] 2 [-]名";
                            break;
                        case 3:
                            myGuildBar.transform.FindChild("myGuildRank").GetComponent<UILabel>().text = "第[47CAFFFF] 3 [-]名";
                            break;
                        default:
                            myGuildBar.transform.FindChild("myGuildRank").GetComponent<UILabel>().text = "第[54F275FF] " + WorldBossManager.Instance.MyGuildCurRank.ToString() + " [-]名";
                            break;
                    }
                }
            }
            else if (curTagMode == 2)
            {
                receiveAllBtn.SetActive(true);

                RefreshKillRewardScroll();
            }
            else
            {
                receiveAllBtn.SetActive(false);

                RefreshRankRewardScroll();

                // The personal damage bar reuses the child names myGuildDamage and myGuildRank.
                myDamageBar.transform.FindChild("myGuildDamage").GetComponent<UILabel>().text = "累积伤害: " + (WorldBossManager.Instance.MyTotalDamage).ToString();
                myDamageBar.transform.FindChild("myGuildRank").GetComponent<UILabel>().text = "第" + WorldBossManager.Instance.MyCurRank.ToString() + "名";
            }

            // Sent after every refresh on the "Data" channel. EventHandler here only reacts to
            // "refreshWorldBossLoot", so this broadcast does not re-trigger RefreshUI in this
            // window.
            MessageManager.Instance.CastEvent("Data", "RefreshGuildBossLootUI");

        }

        //刷新伤害奖励
        void RefreshRankRewardScroll()
        {
            // The table is rebuilt from scratch on every refresh: existing rows are destroyed,
            // then one row is made per LocalData entry.
            GameObject rankScrollParent = MMUIHelper.FindDeepChild(rankRewardPart, "ItemParent").gameObject;
            MMUIHelper.DestroyAllChildren(rankScrollParent.transform);
            for (int i = 0; i < LocalData.Instance.WorldBossRankRewardDataList.Count; i++)
            {
                WorldBossRankRewardData data = LocalData.Instance.WorldBossRankRewardDataList[i];
                //生成一个item
                GameObject PRankColumn = GameObject.Instantiate(PRankColumnPrefeb);
                // Scale and position are set after parenting, so they apply relative to
                // ItemParent.
                PRankColumn.transform.parent = rankScrollParent.transform;
                PRankColumn.transform.localScale = new Vector3(1f, 1f, 1f);
                // Rows step down 58 units from y = 400 at x = -155. For example, i = 3 gives y =
                // 400 - 174 = 226.
                PRankColumn.transform.localPosition = new Vector3(-155f, 400f - i * 58, 0);
                PRankColumn.GetComponent<WorldBossRankPrizeLineUI>().Init(data, i);

            }

        }

        /// <summary>
        /// Fills one of the three top guild bars with the ranking data and looks up its reward by
        /// rank.
        /// </summary>
        void SetGuildBar(GameObject guildBar, WorldBossGuildRankShowData data)
        {
            UILabel title = MMUIHelper.FindDeepChild(guildBar, "thisTitle").gameObject.GetComponent<UILabel>();
            UILabel guildName = MMUIHelper.FindDeepChild(guildBar, "thisGuildName").gameObject.GetComponent<UILabel>();
            UILabel guildDamage = MMUIHelper.FindDeepChild(guildBar, "thisGuildDamage").gameObject.GetComponent<UILabel>();
            UILabel guildReward1 = MMUIHelper.FindDeepChild(guildBar, "thisReward").gameObject.GetComponent<UILabel>();
            UILabel guildReward2 = MMUIHelper.FindDeepChild(guildBar, "thisReward2").gameObject.GetComponent<UILabel>();
            UISprite icon = MMUIHelper.FindDeepChild(guildBar, "thisGuildIcon").gameObject.GetComponent<UISprite>();

            title.text = "公会伤害榜第" + data.GuildRank.ToString() + "名";
            guildName.text = "当前公会: " + data.GuildName;
            guildDamage.text = "当前伤害: " + data.TotalDMG.ToString();
            // The icon sprite name is the prefix followed by GuildIconID.
            icon.spriteName = "5.8_tb_" + data.GuildIconID.ToString();


            WorldBossGuildRankRewardData rdata = new WorldBossGuildRankRewardData();
            // The reward table is indexed by rank minus one: rank 1 reads entry 0. GuildRank must
            // therefore be at least 1 and no larger than the list's count.
            rdata = LocalData.Instance.WorldBossGuildRankRewardDataList[(int)(data.GuildRank) - 1];

            guildReward1.text = "达成奖励: " + rdata.RewardNum1.ToString();
            guildReward2.text = rdata.RewardNum2.ToString();

        }

        /// <summary>
        /// Builds the kill reward list for the current boss type and hands it to the loop scroll.
        /// </summary>
        public void RefreshKillRewardScroll()
        {
            List<WorldBossData> tData = new List<WorldBossData>();

            // The boss type picks a LevelID band: type 1 takes levels up to 50, type 2 takes 51 to
            // 100, and type 3 takes levels above 100. Any other type yields an empty list. An
            // entry also needs both prize values to be non-zero, so LevelID 75 with PrizeValue2 =
            // 0 is left out even under type 2.
            foreach (WorldBossData wbd in LocalData.Instance.WorldBossDataList)
            {
                if (WorldBossManager.Instance.CurWorldBossData.BossType == 1)
                {
                    if (wbd.LevelID <= 50)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0)
                            tData.Add(wbd);
                    }
                }
                else if (WorldBossManager.Instance.CurWorldBossData.BossType == 2)
                {
                    if (wbd.LevelID > 50 && wbd.LevelID <= 100)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0)
                            tData.Add(wbd);
                    }
                }
                else if (WorldBossManager.Instance.CurWorldBossData.BossType == 3)
                {
                    if (wbd.LevelID > 100)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0)
                            tData.Add(wbd);
                    }
                }

            }

            List<LoopItemData> allData = new List<LoopItemData>();

            foreach (WorldBossData wbd in tData)
            {
                WorldBossKillRewardScrollData scrollData = new WorldBossKillRewardScrollData(wbd);
                allData.Add(scrollData);
            }
            // LoopScrollView calls OnInitMemberKRewardData for each item object it binds to an
            // entry of allData.
            killRewardScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(allData, OnInitMemberKRewardData);
        }

        private void OnInitMemberKRewardData(LoopItemObject member, LoopItemData itemData)
        {
            WorldBossKillRewardScrollData data = itemData as WorldBossKillRewardScrollData;
            WorldBossKillRewardColumnUI column = member.widget.GetComponent<WorldBossKillRewardColumnUI>();

            // Passes true for levels below the current BossID. With BossID 12, level 11 gets true
            // and level 12 gets false. This is the same bound ReceiveAllKillReward uses to pick
            // claimable levels.
            if (data.bdata.LevelID < WorldBossManager.Instance.CurWorldBossData.BossID)
            {
                column.InitializeMailColumn(data.bdata, true);
            }
            else
            {
                column.InitializeMailColumn(data.bdata, false);
            }
        }

        private void ReceiveAllKillReward()
        {
            List<CommonRewardData> rData = new List<CommonRewardData>();
            List<WorldBossData> tData = new List<WorldBossData>();

            // Uses the same band and prize filter as RefreshKillRewardScroll, and also requires
            // LevelID to be below the current BossID.
            foreach (WorldBossData wbd in LocalData.Instance.WorldBossDataList)
            {
                if (WorldBossManager.Instance.CurWorldBossData.BossType == 1)
                {
                    if (wbd.LevelID <= 50)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0 && wbd.LevelID < WorldBossManager.Instance.CurWorldBossData.BossID)
                            tData.Add(wbd);
                    }
                }
                else if (WorldBossManager.Instance.CurWorldBossData.BossType == 2)
                {
                    if (wbd.LevelID > 50 && wbd.LevelID <= 100)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0 && wbd.LevelID < WorldBossManager.Instance.CurWorldBossData.BossID)
                            tData.Add(wbd);
                    }
                }
                else if (WorldBossManager.Instance.CurWorldBossData.BossType == 3)
                {
                    if (wbd.LevelID > 100)
                    {
                        if (wbd.PrizeValue1 != 0 && wbd.PrizeValue2 != 0 && wbd.LevelID < WorldBossManager.Instance.CurWorldBossData.BossID)
                            tData.Add(wbd);
                    }
                }
            }



            foreach (WorldBossData tdata in tData)
            {
                int LevelID = tdata.LevelID;

                // BossKillPrizeRecordList is indexed by LevelID minus one, so level 1 is index 0.
                // Levels already marked true are skipped, so pressing the button again grants
                // nothing twice. Each newly claimed level is marked and saved inside this loop.
                if (!WorldBossManager.Instance.BossKillPrizeRecordList[LevelID - 1])
                {
                    if (tdata.PrizeValue1 != 0)
                    {
                        //生成奖励
                        CommonRewardData reward1 = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), tdata.PrizeType1),
                           tdata.PrizeID1, tdata.PrizeValue1);
                        // Each reward is collected for the popup, granted through
                        // RewardHelper.GetReward with the Guild source, and logged. Enum.Parse
                        // throws if PrizeType1 is not a CommonRewardType name.
                        rData.Add(reward1);
                        //领取奖励           
                        RewardHelper.GetReward(reward1, RewardSourceType.Guild);
                        //埋点
                        RewardHelper.RewardFigureOut("领取深渊首领奖励", IxviVexDataLog.ChangeType.GuildBossReward, new CommonRewardData[] { reward1 });
                    }
                    // The second prize is granted, collected and logged the same way as the first.
                    if (tdata.PrizeValue2 != 0)
                    {
                        //生成奖励
                        CommonRewardData reward2 = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), tdata.PrizeType2),
                           tdata.PrizeID2, tdata.PrizeValue2);
                        rData.Add(reward2);
                        //领取奖励           
                        RewardHelper.GetReward(reward2, RewardSourceType.Guild);
                        //埋点
                        RewardHelper.RewardFigureOut("领取深渊首领奖励", IxviVexDataLog.ChangeType.GuildBossReward, new CommonRewardData[] { reward2 });
                    }
                    //标志已经领取
                    WorldBossManager.Instance.BossKillPrizeRecordList[LevelID - 1] = true;

                    //刷新SetWorldBossModuleCommonData数据
                    WorldBossManager.Instance.SaveWorldBossModuleCommonData();
                }
            }

            // An empty rData means nothing was newly claimed, so only a short message is shown.
            // Otherwise the rewards pop up and the kill list is rebuilt to reflect the claimed
            // levels.
            if (rData.Count > 0)
            {
                //弹出可领取的奖励列表
                RewardHelper.ShowCommonRewardPopup(rData, 0f, 0f);
                RefreshKillRewardScroll();
            }
            else
            {
                MessageHelper.ShowShortMessage(new string[] { "没有可领取的奖励" });
            }

        }
    }
}
