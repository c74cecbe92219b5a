/*
 * Leaderboard tab for PVP rank, shaped like the bonus tab but fed from
 * PvpManager.Instance.RankList and the hero's CurrentPvpRank. The loading label is optional in
 * this prefab, so every use of it is guarded. PvpWindowUI calls RefreshUI on this component when
 * the rank tab is shown. ClosePanel hides the list but still redraws the player's own row.
 */
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class PvpRankPageUI : baseRankPage {
		
        private GameObject myRankItem;
        private LoopScrollView enemy_panel;
        private GameObject label_load;
		
		void LoadContent()
        {
            myRankItem = MMUIHelper.FindDeepChild(gameObject, "myRankItem").gameObject;
            enemy_panel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "enemy_panel");
            // The child is looked up first, and .gameObject is taken only if it exists. If it is
            // absent, label_load stays null and ClosePanel and RefreshUI skip it.
            if (MMUIHelper.FindDeepChild(gameObject, "label_load") != null) {
                label_load = MMUIHelper.FindDeepChild(gameObject, "label_load").gameObject;
            }
        }
        public override void ClosePanel()
        {
			if (label_load != null) {
				label_load.SetActive(true);
			}
            enemy_panel.gameObject.SetActive(false); 
			RefreshMe();
        }
		
        
        void Awake()
        {
            LoadContent();
        }
		public override void RefreshUI()
		{
			if (label_load != null) {
				label_load.SetActive(false);
			}
            enemy_panel.gameObject.SetActive(true); 
			RefreshRank();
			RefreshMe();
		}
		
		public void RefreshMe(){
			HeroInfo hero = User.Me.CurHero;
			// The rank argument is CurrentPvpRank here, where the bonus tab passes BonusRank.
			PvpSimpleInfo simplehero = new PvpSimpleInfo(hero.HeroUUID, (int)User.Me.CurHero.TotalPower, hero.UserHeroName,
                hero.HeroType, (int)hero.CurLevel, hero.CurrentPvpRank, (int)MonthCardManager.Instance.CurrentUserType - 1,
                (int)PrivilegeManager.Instance.UserPrivilege, (int)UpgradeManager.Instance.currentLevel, (int)hero.CurMaxStage,
                hero.BonusScore);
            simplehero.FightPower = (int)User.Me.CurHero.TotalPower;
            // "Pvp" does not equal the case-sensitive "PVP" case in RankInfoItem.RefreshUI, so it
            // falls to the default case, which also shows CurrentPvpRank.
            myRankItem.GetComponent<RankInfoItem>().SetHeroInfo(simplehero, "Pvp");
		}
		
		public void RefreshRank(){
			// One PlayerInfoData wrapper is made per entry, so an empty RankList gives an empty
			// scroll view.
			List<LoopItemData> heroDataList = new List<LoopItemData>();
            List<PvpSimpleInfo> heroList = new List<PvpSimpleInfo>();
            heroList = PvpManager.Instance.RankList;
            for (int i = 0; i < heroList.Count; ++i)
            {
                heroDataList.Add(new PlayerInfoItem.PlayerInfoData(heroList[i]));
            }
            enemy_panel.CommonInitOrReset(heroDataList, new LoopScrollView.ItemInitDelegate(OnInitHeroData));
		}
		
        #region ScrollView
        //设置每个item中的数据
        private void OnInitHeroData(LoopItemObject heroData, LoopItemData itemData)
        {
            // The cast holds because RefreshRank fills the list only with PlayerInfoData.
            PlayerInfoItem.PlayerInfoData hero = (PlayerInfoItem.PlayerInfoData)itemData;
            PlayerInfoItem rankInfoItem = heroData.widget.GetComponent<PlayerInfoItem>();
            rankInfoItem.SetHeroInfo(hero.ThisHeroInfo, string.Empty);
        }
        #endregion
    }
}
