/*
 * Detail window for one dungeon, chosen by "DungeonId" in the open hash. When the key is present,
 * it looks up the dungeon in DungeonManager and redraws the name, the boss head and level, and the
 * drop list. Without the key, the old contents and the stored id stay as they were. Challenge
 * closes this window and the dungeon list, then asks DungeonManager to start the stored dungeon.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// One dungeon ("DungeonId"): its boss and level, its drops, and the challenge of its boss.
    /// </summary>
    public class DungeonDetailWindowUI : MMUIBaseWindow
    {
        UILabel label_dungeonName;
        UILabel label_bossDetail;
        UISprite bossHead;
        RewardPanelHelper rewardPanel;
        GameObject btn_challenge;
        GameObject btn_close;

        /// <summary>
        /// Id from the last opening that carried "DungeonId"; both RefreshUI and Challenge use it.
        /// </summary>
        int thisDungeonId;

        public override void LoadContent()
        {
            label_dungeonName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_dungeonName");
            label_bossDetail = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_bossDetail");
            bossHead = MMUIHelper.FindDeepChild<UISprite>(gameObject, "bossHead");
            rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject, "rewardPanel");
            btn_challenge = MMUIHelper.FindDeepChild(gameObject, "btn_challenge").gameObject;
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_challenge).onClick = Challenge;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            if (hash.ContainsKey("DungeonId"))
            {
                // Unboxing cast: the value has to be a boxed int.
                thisDungeonId = (int)hash["DungeonId"];
                RefreshUI();
            }
        }

        private void RefreshUI()
        {
            // Indexer lookup, so the id has to be a key of AllDungeonList.
            DungeonData data = Singleton<DungeonManager>.Instance.AllDungeonList[thisDungeonId];
            // The boss comes from wrapping the dungeon data in a DungeonInfo.
            MonsterInfo boss = new DungeonInfo(data).GetDungeonBoss();
            label_dungeonName.text = data.Name;
            bossHead.spriteName = boss.ShowModelName;
            label_bossDetail.text = MMUIHelper.BuildString(boss.ShowName, "  Lv", data.BossLevel);
            // DungeonManager derives the drop list from the dungeon data; the reward panel shows
            // it.
            rewardPanel.SetCurrentReward(Singleton<DungeonManager>.Instance.GetDropList(data));
        }

        void Challenge(GameObject button)
        {
            // Both windows are closed before the dungeon challenge starts.
            MMUIManager.Instance.CloseWindow("DungeonDetailWindow");
            MMUIManager.Instance.CloseWindow("DungeonWindow");
            Singleton<DungeonManager>.Instance.ChallengeDungeon(thisDungeonId);
        }

        void ClosePage(GameObject button)
        {
            MMUIManager.Instance.CloseWindow("DungeonDetailWindow");
        }
    }
}
