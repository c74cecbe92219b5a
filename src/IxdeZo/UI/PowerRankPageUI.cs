/*
 * Shows the fight power ranking page. RefreshUI swaps the loading label for the scroll list, fills
 * the list from EDTotalRankManager.PowerRank and redraws the player's own row. ClosePanel swaps
 * them back and only redraws the own row. The own row is built locally from the current hero plus
 * several singleton managers, not taken from the ranking list. Both the list rows and the own row
 * are drawn with the "Power" mode string.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.UI
{
    public class PowerRankPageUI : baseRankPage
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
            this.label_load.SetActive(true);
            this.enemy_panel.gameObject.SetActive(false);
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
            // Builds the player's row from the current hero and several manager singletons. The
            // month-card user type is passed minus one, and the fight value comes from the
            // statistics MaxFight, not the hero's own power.
            PvpSimpleInfo thisHeroInfo = new PvpSimpleInfo(curHero.HeroUUID, (int)Singleton<GameStatisticsData>.Instance.MaxFight, curHero.UserHeroName, curHero.HeroType, (int)curHero.CurLevel, curHero.PowerRank, (int)(Singleton<MonthCardManager>.Instance.CurrentUserType - 1), (int)Singleton<PrivilegeManager>.Instance.UserPrivilege, (int)Singleton<UpgradeManager>.Instance.currentLevel, (int)curHero.CurMaxStage, curHero.BonusScore);
            thisHeroInfo.FightPower = (int)Singleton<GameStatisticsData>.Instance.MaxFight;
            // The power rank is read from the current hero, not looked up in the PowerRank list.
            thisHeroInfo.PowerRank = User.Me.CurHero.PowerRank;
            this.myRankItem.GetComponent<RankInfoItem>().SetHeroInfo(thisHeroInfo, "Power");
        }

        public void RefreshRank()
        {
            List<LoopItemData> list = new List<LoopItemData>();
            List<PvpSimpleInfo> powerRank = Singleton<EDTotalRankManager>.Instance.PowerRank;
            // List order is kept, so rows appear in the order the manager holds them; an empty
            // rank list gives an empty item list.
            for (int i = 0; i < powerRank.Count; i++)
            {
                list.Add(new PlayerInfoItem.PlayerInfoData(powerRank[i]));
            }
            this.enemy_panel.CommonInitOrReset(list, new LoopScrollView.ItemInitDelegate(this.OnInitHeroData));
        }

        /// <summary>
        /// The scroll view calls this for each row it binds. itemData must be a PlayerInfoData,
        /// because the 'as' cast gives null for any other type.
        /// </summary>
        private void OnInitHeroData(LoopItemObject heroData, LoopItemData itemData)
        {
            PlayerInfoItem.PlayerInfoData thisHero = itemData as PlayerInfoItem.PlayerInfoData;
            PlayerInfoItem component = heroData.widget.GetComponent<PlayerInfoItem>();
            component.SetHeroInfo(thisHero.ThisHeroInfo, "Power");
        }
    }
}
