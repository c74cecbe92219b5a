/*
 * Each tab is drawn by rebuilding its rows from the local tables: the old rows under that tab's
 * ItemParent are destroyed, and one row is instantiated for each table entry and placed by
 * AddColumn. GuildDataManager supplies the claim state. The current guild status's boss list
 * decides which kill prizes are open, its TotalDamage decides which damage rows are open, and
 * BossKillPrizeRecordList marks kill prizes already taken, indexed by level. OnInitialize attaches
 * click handlers to the objects that LoadContent finds, so LoadContent has to run first. The
 * listeners that Register adds in OnInitialize are removed by Obsolete in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The guild boss's loot: tab 1 the kill prizes (one for each boss the guild has beaten, all
    /// taken at once with the receive-all button), tab 2 the total damage prizes (each row taken
    /// on its own once the guild's damage reaches it), tab 3 the weekly ranking prizes. Every tab
    /// switch, event and claim ends in RefreshUI, which branches on curTagMode.
    /// </summary>
    public class GuildBossLootPopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// A total damage prize row; the prefab carries a MailColumnUI.
        /// </summary>
        public GameObject TotalDMGRewardColumnPrefeb;

        /// <summary>
        /// A kill prize row; the prefab carries a GuildBossKillRewardColumnUI.
        /// </summary>
        public GameObject KillRewardColumnPrefeb;

        /// <summary>
        /// A ranking prize row; the prefab carries a GuildBossRankPrizeLine.
        /// </summary>
        public GameObject GuildRankColumnPrefeb;

        /// <summary>
        /// The open tab. RefreshUI draws the kill prizes for 1, the total damage prizes for 2 and
        /// the ranking for any other value, and the receive-all button acts only in mode 1.
        /// </summary>
        public int curTagMode = 1;

        private GameObject closeBtn;
        private GameObject receiveAllBtn;
        private GameObject killRewardPart;
        private GameObject totalDMGRewardPart;
        private GameObject rankRewardPart;
        private GameObject optionTag1;
        private GameObject optionTag2;
        private GameObject optionTag3;
        private GameObject tag1New;
        private GameObject tag2New;
        private UILabel totalDamageLabel;

        public override void OnInitialize()
        {
            base.OnInitialize();
            // This subscription lasts for the window's whole lifetime and is paired with Obsolete
            // in OnDestroy, not with open and close.
            this.Register("Data");
            UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
            UIEventListener.Get(receiveAllBtn).onClick = OnReceiveAllBtnClick;
            // Each lambda captures its tab number. A click resets all three tab sprites and the
            // visible part before redrawing.
            UIEventListener.Get(optionTag1).onClick = btn => OnTagClick(1);
            UIEventListener.Get(optionTag2).onClick = btn => OnTagClick(2);
            UIEventListener.Get(optionTag3).onClick = btn => OnTagClick(3);
        }

        public override void OnDestroy()
        {
            // Unsubscribes from the singleton managers before the window goes, so they no longer
            // call into a destroyed object.
            Obsolete();
            base.OnDestroy();
        }

        /// <summary>
        /// Every open starts on the kill prize tab.
        /// </summary>
        public override void OnWindowOpen(Hashtable data, MMUIWindowInfo info)
        {
            base.OnWindowOpen(data, info);
            // Sets the badges from the current NewLogic flags on every open, using "NewGuild", the
            // only key HandleNewLogicChange acts on.
            HandleNewLogicChange("NewGuild");
            // Going through OnTagClick rather than straight to RefreshUI also resets the tab
            // sprites and visible parts left over from the last open.
            OnTagClick(1);
        }

        public override void LoadContent()
        {
            closeBtn = MMUIHelper.FindDeepChild(this.gameObject, "CloseButton").gameObject;
            receiveAllBtn = MMUIHelper.FindDeepChild(this.gameObject, "RecieveAllButton").gameObject;
            killRewardPart = MMUIHelper.FindDeepChild(this.gameObject, "KillReward").gameObject;
            totalDMGRewardPart = MMUIHelper.FindDeepChild(this.gameObject, "TotalDMGReward").gameObject;
            rankRewardPart = MMUIHelper.FindDeepChild(this.gameObject, "rankReward").gameObject;
            optionTag1 = MMUIHelper.FindDeepChild(this.gameObject, "tag1state").gameObject;
            optionTag2 = MMUIHelper.FindDeepChild(this.gameObject, "tag2state").gameObject;
            optionTag3 = MMUIHelper.FindDeepChild(this.gameObject, "tag3state").gameObject;
            // Only the kill tab and the total damage tab have a "haveNew" badge; the ranking tab
            // has none.
            tag1New = MMUIHelper.FindDeepChild(optionTag1, "haveNew").gameObject;
            tag2New = MMUIHelper.FindDeepChild(optionTag2, "haveNew").gameObject;
            // The label is a child of the total damage part, so it is visible only while tab 2 is
            // open.
            totalDamageLabel = MMUIHelper.FindDeepChild<UILabel>(totalDMGRewardPart, "totalDamageLabel");
        }

        public void Register(string msglist)
        {
            MessageManager.Instance.AddListener(EventHandler, msglist);
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public void Obsolete()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        /// <summary>
        /// A total damage row was taken ("refreshGuildLoot") or the boss data came back: redraw.
        /// Events while the popup is hidden are dropped; opening redraws anyway.
        /// </summary>
        public void EventHandler(string name, Hashtable androidBody)
        {
            // activeSelf looks at this object alone, not at its parents.
            if (this.gameObject.activeSelf && (name == "refreshGuildLoot" || name == "RefreshGuildBossData"))
            {
                RefreshUI();
            }
        }

        /// <summary>
        /// The tab badges mirror the kill and total damage prizes waiting.
        /// </summary>
        public void HandleNewLogicChange(string rawMsg)
        {
            // Any other NewLogic message leaves the badges as they are.
            if (rawMsg == "NewGuild")
            {
                tag1New.SetActive(NewLogicManager.Instance.IsNewGuildBossKillReward);
                tag2New.SetActive(NewLogicManager.Instance.IsNewGuildBossTotalDamageReward);
            }
        }

        private void OnCloseBtnClick(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("GuildBossLootPopup");
        }

        private void OnReceiveAllBtnClick(GameObject btn)
        {
            // On tabs 2 and 3 RefreshUI hides this button, and a click there would do nothing
            // anyway.
            if (curTagMode == 1)
            {
                ReceiveAllKillReward();
            }
        }

        private void OnTagClick(int mode)
        {
            // A mode outside 1 to 3 leaves all three tabs unselected and all three parts hidden,
            // but RefreshUI still builds the ranking rows.
            optionTag1.GetComponent<UISprite>().spriteName = mode == 1 ? "4.1_button_2_1" : "4.1_button_2_2";
            optionTag2.GetComponent<UISprite>().spriteName = mode == 2 ? "4.1_button_2_1" : "4.1_button_2_2";
            optionTag3.GetComponent<UISprite>().spriteName = mode == 3 ? "4.1_button_2_1" : "4.1_button_2_2";
            killRewardPart.SetActive(mode == 1);
            totalDMGRewardPart.SetActive(mode == 2);
            rankRewardPart.SetActive(mode == 3);
            // Must be set before RefreshUI, which branches on it.
            curTagMode = mode;
            RefreshUI();
        }

        public void RefreshUI()
        {
            // Only kill prizes are taken in bulk, so receive-all is shown on tab 1 alone.
            receiveAllBtn.SetActive(curTagMode == 1);
            if (curTagMode == 1)
            {
                RefreshKillRewardScroll();
            }
            else if (curTagMode == 2)
            {
                RefreshTotalDMGRewardScroll();
            }
            else
            {
                RefreshRankRewardScroll();
            }
        }

        /// <summary>
        /// One row for each boss level, claimable once the guild has beaten that boss.
        /// </summary>
        public void RefreshKillRewardScroll()
        {
            // Rows are rebuilt from scratch on every redraw, and an empty table leaves the tab
            // empty.
            Transform parent = MMUIHelper.FindDeepChild(killRewardPart, "ItemParent");
            MMUIHelper.DestroyAllChildren(parent);
            List<GuildBossData> bosses = LocalData.Instance.GuildBossDataList;
            for (int i = 0; i < bosses.Count; i++)
            {
                GameObject column = AddColumn(KillRewardColumnPrefeb, parent, i);
                // The index i only places the row. Whether it can be claimed comes from the
                // guild's boss list, matched by LevelID.
                column.GetComponent<GuildBossKillRewardColumnUI>().InitializeMailColumn(bosses[i], IsBossDefeated(bosses[i].LevelID));
            }
        }

        private void RefreshTotalDMGRewardScroll()
        {
            long totalDamage = GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.TotalDamage;
            totalDamageLabel.text = "公会累积伤害: " + totalDamage;
            Transform parent = MMUIHelper.FindDeepChild(totalDMGRewardPart, "ItemParent");
            MMUIHelper.DestroyAllChildren(parent);
            List<GuildBossTotalDamageRewardData> rows = LocalData.Instance.GuildBossTotalDamageRewardDataList;
            for (int i = 0; i < rows.Count; i++)
            {
                GameObject column = AddColumn(TotalDMGRewardColumnPrefeb, parent, i);
                // A row opens once its DamageValue is at or below the guild total. For example, a
                // total of 50000 opens rows of 30000 and 50000 but not one of 80000. Whether a row
                // was already taken is left to MailColumnUI.
                column.GetComponent<MailColumnUI>().InitializeMailColumn(new GuildBossTotalDamageRewardDataObscured(rows[i]), rows[i].DamageValue <= totalDamage);
            }
        }

        private void RefreshRankRewardScroll()
        {
            Transform parent = MMUIHelper.FindDeepChild(rankRewardPart, "ItemParent");
            MMUIHelper.DestroyAllChildren(parent);
            List<GuildBossRankRewardData> rows = LocalData.Instance.GuildBossRankRewardDataList;
            for (int i = 0; i < rows.Count; i++)
            {
                // Ranking rows carry no claim flag here; each gets its table row and its index.
                AddColumn(GuildRankColumnPrefeb, parent, i).GetComponent<GuildBossRankPrizeLine>().Init(rows[i], i);
            }
        }

        private static GameObject AddColumn(GameObject prefab, Transform parent, int i)
        {
            // Row i sits at y = 200 - 130 * i: row 0 at 200, row 1 at 70, row 2 at -60. Assigning
            // transform.parent keeps the world scale, so the local scale is set back to 1
            // afterwards.
            GameObject column = GameObject.Instantiate(prefab);
            column.transform.parent = parent;
            column.transform.localScale = new Vector3(1f, 1f, 1f);
            column.transform.localPosition = new Vector3(0f, 200f - i * 130f, 0f);
            return column;
        }

        private static bool IsBossDefeated(int levelId)
        {
            // A linear search for the entry whose BossID equals the level's LevelID, where the
            // first match decides. A level missing from the guild's list counts as not beaten.
            foreach (GuildBossSimpleData boss in GuildDataManager.Instance.MyCurrentGuildStatus.BossInfo.GuildBossDataList)
            {
                if (boss.BossID == levelId)
                {
                    return boss.IsDefeated;
                }
            }
            return false;
        }

        /// <summary>
        /// A boss level's kill prizes; a prize of value 0 is none.
        /// </summary>
        public static List<CommonRewardData> KillRewards(GuildBossData data)
        {
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            // Each table row has two prize slots, and a row yields 0, 1 or 2 rewards. Enum.Parse
            // throws ArgumentException when a PrizeType names no CommonRewardType member.
            if (data.PrizeValue1 != 0)
            {
                rewards.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType1), data.PrizeID1, data.PrizeValue1));
            }
            if (data.PrizeValue2 != 0)
            {
                rewards.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType2), data.PrizeID2, data.PrizeValue2));
            }
            return rewards;
        }

        /// <summary>
        /// Takes every kill prize of a beaten boss not taken yet; each is marked so a second click
        /// gives nothing.
        /// </summary>
        private void ReceiveAllKillReward()
        {
            List<CommonRewardData> rData = new List<CommonRewardData>();
            // Records are indexed by LevelID - 1, so level 1 is index 0.
            List<bool> records = GuildDataManager.Instance.BossKillPrizeRecordList;
            foreach (GuildBossData data in LocalData.Instance.GuildBossDataList)
            {
                int LevelID = data.LevelID;
                // Skips a level not yet beaten, one without a record slot yet (for example 3
                // records and level 4), and one already taken. The Count test comes before the
                // index, so a short list does not throw here.
                if (!IsBossDefeated(LevelID) || records.Count < LevelID || records[LevelID - 1])
                {
                    continue;
                }
                List<CommonRewardData> rewards = KillRewards(data);
                // Each level's prizes are granted and logged separately, then gathered in rData so
                // one popup shows them all.
                RewardHelper.GetReward(rewards, RewardSourceType.Guild);
                RewardHelper.RewardFigureOut("领取公会首领奖励", rewards, IxviVexDataLog.ChangeType.GuildBossReward);
                rData.AddRange(rewards);
                // The mark is written only after that level's prizes are granted.
                records[LevelID - 1] = true;
            }

            // The save, popup, redraw and NewLogic update run only when something was granted.
            // Otherwise a short message says there is nothing to claim.
            if (rData.Count > 0)
            {
                GuildDataManager.Instance.SaveGuildBossRewardData();
                RewardHelper.ShowCommonRewardPopup(rData, 0f, 0f);
                // Only the kill tab is redrawn, because this method runs only in mode 1.
                RefreshKillRewardScroll();
                NewLogicManager.Instance.UpdateGuildLogicData();
            }
            else
            {
                MessageHelper.ShowShortMessage(new string[] { "没有可领取的奖励" });
            }
        }
    }
}
