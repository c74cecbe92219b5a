/*
 * Shows the stage ranking page. RefreshUI hides the loading label, shows the scroll list filled
 * from EDTotalRankManager.StageRank and redraws the player's own row. ClosePanel hides the list,
 * shows the loading label and still redraws the own row. The own row is assembled locally from the
 * current hero and several manager singletons. Every row is drawn through RankInfoItem or
 * PlayerInfoItem with the "Stage" mode string.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class StageRankPageUI : baseRankPage
    {
        private GameObject myRankItem;

        private LoopScrollView enemy_panel;

        private GameObject label_load;

        private void LoadContent()
        {
            this.myRankItem = MMUIHelper.FindDeepChild(base.gameObject, "myRankItem").gameObject;
            this.enemy_panel = MMUIHelper.FindDeepChild<LoopScrollView>(base.gameObject, "enemy_panel");
            this.label_load = MMUIHelper.FindDeepChild(base.gameObject, "label_load").gameObject;
        }

        private void Awake()
        {
            this.LoadContent();
        }

        public override void ClosePanel()
        {
            this.enemy_panel.gameObject.SetActive(false);
            this.label_load.SetActive(true);
            this.RefreshMe();
        }

        public override void RefreshUI()
        {
            this.label_load.SetActive(false);
            this.enemy_panel.gameObject.SetActive(true);
            this.RefreshRank();
            this.RefreshMe();
        }

        public void RefreshMe()
        {
            HeroInfo curHero = User.Me.CurHero;
            // Unlike the power page, the fight power here is the hero's TotalPower and the rank
            // argument is CurrentPvpRank; the month-card user type is again passed minus one.
            PvpSimpleInfo thisHeroInfo = new PvpSimpleInfo(curHero.HeroUUID, (int)User.Me.CurHero.TotalPower, curHero.UserHeroName, curHero.HeroType, (int)curHero.CurLevel, curHero.CurrentPvpRank, (int)(Singleton<MonthCardManager>.Instance.CurrentUserType - 1), (int)Singleton<PrivilegeManager>.Instance.UserPrivilege, (int)Singleton<UpgradeManager>.Instance.currentLevel, (int)curHero.CurMaxStage, curHero.BonusScore);
            thisHeroInfo.FightPower = (int)User.Me.CurHero.TotalPower;
            // StageRank is taken from the current hero and set separately, since the constructor's
            // rank argument is the PvP rank.
            thisHeroInfo.StageRank = User.Me.CurHero.StageRank;
            this.myRankItem.GetComponent<RankInfoItem>().SetHeroInfo(thisHeroInfo, "Stage");
        }

        public void RefreshRank()
        {
            List<LoopItemData> list = new List<LoopItemData>();
            List<PvpSimpleInfo> stageRank = Singleton<EDTotalRankManager>.Instance.StageRank;
            for (int i = 0; i < stageRank.Count; i++)
            {
                list.Add(new PlayerInfoItem.PlayerInfoData(stageRank[i]));
            }
            // CommonInitOrReset gets the full wrapped list and OnInitHeroData as the binder for
            // each row widget.
            this.enemy_panel.CommonInitOrReset(list, new LoopScrollView.ItemInitDelegate(this.OnInitHeroData));
        }

        /// <summary>
        /// itemData must be a PlayerInfoData, because the 'as' cast gives null for any other type
        /// and the next dereference then fails.
        /// </summary>
        private void OnInitHeroData(LoopItemObject heroData, LoopItemData itemData)
        {
            PlayerInfoItem.PlayerInfoData thisHero = itemData as PlayerInfoItem.PlayerInfoData;
            PlayerInfoItem component = heroData.widget.GetComponent<PlayerInfoItem>();
            component.SetHeroInfo(thisHero.ThisHeroInfo, "Stage");
        }
    }
}
