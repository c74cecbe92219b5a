/*
 * Shows the world boss damage ranking. OnInitialize subscribes EventHandler to "Data" messages,
 * and OnDestroy removes that listener. RefreshUI runs when the window opens and whenever a
 * "refreshWorldBossDamagePopup" message arrives while the window is active. It shows the current
 * hero's own row if that hero's name appears in WorldBossManager's rank list. It then passes every
 * entry, wrapped in WorldAttenderScrollData, to a LoopScrollView, which calls OnInitPMemberData to
 * fill each item.
 */
using UnityEngine;
using FensaVel.UI;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using XLua;

namespace IxdeZo.UI
{
    [Hotfix(HotfixFlag.Stateless)]
    [LuaCallCSharp(GenFlag.No)]
    public class WorldBossDamagePopupUI : MMUIBaseWindow
    {
        private UIScrollView rankScroll;
        private GameObject myRankItem;
        private GameObject closeBtn;

        private GameObject memberRankPart;
        private UIScrollView pRankScroll;
        private UILabel titleLabel;

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            // closeBtn is assigned in LoadContent, which must have run before this line.
            UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }

        public override void LoadContent()
        {
            closeBtn = MMUIHelper.FindDeepChild(this.gameObject,"closeBtn").gameObject;
            memberRankPart = MMUIHelper.FindDeepChild(this.gameObject, "PlayerRank").gameObject;
            pRankScroll = MMUIHelper.FindDeepChild(this.gameObject, "PRankScroll").gameObject.GetComponent<UIScrollView>();
            titleLabel = MMUIHelper.FindDeepChild(this.gameObject, "title").gameObject.GetComponent<UILabel>();
            myRankItem = MMUIHelper.FindDeepChild(this.gameObject, "MyRankItem").gameObject;
        }

        //---------------------------------登入登出_____________________________________

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            // Removes the listener with the same "Data" type that OnInitialize registered; the two
            // strings must stay the same.
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnDestroy()
        {
            Obsolete();
            base.OnDestroy();
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Ignores other message keys, and ignores updates while the window is hidden.
            if(gameObject.activeSelf && key == "refreshWorldBossDamagePopup")
            {
                RefreshUI();
            }
        }
        //-------------------Button Handle------------------

        //关闭本界面
        private void OnCloseBtnClick(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("WorldBossDamagePopup");
        }
        //_____________________刷新界面________________________
        public void RefreshUI()
        {
            if (!gameObject.activeSelf)
                return;
            RefreshPlayerRank();
        }

        private void RefreshPlayerRank()
        {
            memberRankPart.SetActive(true);
            myRankItem.SetActive(false);
            // Rows are matched by hero name. If several rows match, the last one shown wins; if
            // none match, the own-rank row stays hidden.
            for (int i = 0; i < Singleton<WorldBossManager>.Instance.WorldRankDataList.Count; ++i)
            {
                if (Singleton<WorldBossManager>.Instance.WorldRankDataList[i].UserHeroName == User.Me.CurHero.UserHeroName)
                {
                    myRankItem.SetActive(true);
                    myRankItem.GetComponent<WorldBossRankItemUI>().RefreshUI(Singleton<WorldBossManager>.Instance.WorldRankDataList[i]);
                }
            }
            List<LoopItemData> datas = new List<LoopItemData>();
            for (int i = 0; i < Singleton<WorldBossManager>.Instance.WorldRankDataList.Count; ++i)
            {
                WorldAttenderScrollData member = new WorldAttenderScrollData(Singleton<WorldBossManager>.Instance.WorldRankDataList[i]);
                datas.Add(member);
            }
            // The whole list and the fill callback are handed to the loop scroll view, which sets
            // up or resets its items from them.
            pRankScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(datas
                                                                , OnInitPMemberData);
        }
        private void OnInitPMemberData(LoopItemObject member, LoopItemData itemData)
        {
            WorldAttenderScrollData data = itemData as WorldAttenderScrollData;
            // Each item fills the WorldBossRankItemUI on its widget from the wrapped rank entry.
            WorldBossRankItemUI rankItem = member.widget.GetComponent<WorldBossRankItemUI>();
            rankItem.RefreshUI(data.playerData);
        }
    }

    /// <summary>
    /// Wraps one WorldAttenderInfo so that it can be passed to LoopScrollView as a LoopItemData.
    /// </summary>
    public class WorldAttenderScrollData : LoopItemData
    {
        public WorldAttenderInfo playerData;
        public WorldAttenderScrollData(WorldAttenderInfo sourceData)
        {
            playerData = sourceData;
        }
    }
}
