/*
 * Leaderboard tab for the bonus ranking. Awake finds the own-row item, the LoopScrollView list and
 * the loading label. RefreshUI shows the list, fills it from
 * EDTotalRankManager.Instance.BonusRank, then redraws the player's own row. ClosePanel hides the
 * list and shows the loading label, but it still redraws the own row. The list is bound through
 * OnInitHeroData, the delegate the scroll view is given for putting each item's PlayerInfoData
 * onto its PlayerInfoItem widget.
 */
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;


namespace IxdeZo.UI
{
    public class BonusRankPageUI : baseRankPage
    {
        private GameObject myRankItem;
        private LoopScrollView enemy_panel;
        private GameObject label_load;

        void LoadContent()
        {
            myRankItem = MMUIHelper.FindDeepChild(gameObject, "myRankItem").gameObject;
            enemy_panel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "enemy_panel");
            label_load = MMUIHelper.FindDeepChild(gameObject, "label_load").gameObject;
        }

        /// <summary>
        /// LoadContent is a plain private method here, not a framework override, so Awake has to
        /// call it before RefreshUI or ClosePanel can use the fields.
        /// </summary>
        void Awake()
        {
            LoadContent();
        }

        public override void ClosePanel()
        {

            label_load.SetActive(true);
            enemy_panel.gameObject.SetActive(false);
            RefreshMe();
        }

        public override void RefreshUI()
        {
            label_load.SetActive(false);
            enemy_panel.gameObject.SetActive(true);
            RefreshRank();
            RefreshMe();
        }

        /// <summary>
        /// Builds a PvpSimpleInfo for the current hero from User.Me and several managers. It passes
        /// the bonus rank in the rank slot, so the own row matches the list below it.
        /// </summary>
        public void RefreshMe()
        {
            HeroInfo hero = User.Me.CurHero;
            // CurrentUserType is cast to int and reduced by one before it is passed, so an enum
            // value of 1 arrives as 0.
            PvpSimpleInfo simplehero = new PvpSimpleInfo(hero.HeroUUID, (int)User.Me.CurHero.TotalPower, hero.UserHeroName,
                    hero.HeroType, (int)hero.CurLevel, hero.BonusRank, (int)MonthCardManager.Instance.CurrentUserType - 1,
                    (int)PrivilegeManager.Instance.UserPrivilege, (int)UpgradeManager.Instance.currentLevel, (int)hero.CurMaxStage,
                    hero.BonusScore);
            // This sets FightPower and BonusRank again from the current hero, with the same values
            // already given to the constructor.
            simplehero.FightPower = (int)User.Me.CurHero.TotalPower;
            simplehero.BonusRank = User.Me.CurHero.BonusRank;

            // The "Bonus" tag matches the "Bonus" case in RankInfoItem.RefreshUI. For example, a
            // BonusRank of 2 shows the second medal sprite there instead of a number.
            myRankItem.GetComponent<RankInfoItem>().SetHeroInfo(simplehero, "Bonus");
        }

        public void RefreshRank()
        {
            List<LoopItemData> heroDataList = new List<LoopItemData>();
            List<PvpSimpleInfo> heroList = new List<PvpSimpleInfo>();
            // heroList ends up pointing at the manager's own list, which is only read here.
            heroList = EDTotalRankManager.Instance.BonusRank;
            for (int i = 0; i < heroList.Count; ++i)
            {
                heroDataList.Add(new PlayerInfoItem.PlayerInfoData(heroList[i]));
            }
            // The whole list is handed over at once, together with the binding callback that the
            // scroll view calls for each item.
            enemy_panel.CommonInitOrReset(heroDataList, new LoopScrollView.ItemInitDelegate(OnInitHeroData));
        }

        #region ScrollView

        //设置每个item中的数据
        private void OnInitHeroData(LoopItemObject heroData, LoopItemData itemData)
        {
            // The cast holds because RefreshRank puts only PlayerInfoData entries into the list.
            PlayerInfoItem.PlayerInfoData hero = (PlayerInfoItem.PlayerInfoData)itemData;
            PlayerInfoItem rankInfoItem = heroData.widget.GetComponent<PlayerInfoItem>();
            rankInfoItem.SetHeroInfo(hero.ThisHeroInfo, "Bonus");
        }
        #endregion
    }
}
