/*
 * Shows a popup for one stage with its name, the boss head, name and level, a fixed metal reward
 * icon, the genius fragment the boss drops, and a rush button. OnInitialize attaches click
 * handlers to the objects that LoadContent finds, so LoadContent has to run first. OnWindowOpen or
 * SetStageData then stores the StageInfo that RefreshUI and every click handler read. Rush uses up
 * a daily rush or, when none are left, opens the purchase flow.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class StagePopupUI : FensaVel.UI.MMUIBaseWindow
    {
        private UILabel label_stageName;

        private UISprite bossIcon;
        private GameObject metalIcon;
        private GameObject geniusIcon;
        private UILabel label_bossDetail;

        private GameObject btn_rush;
        /// <summary>
        /// Set only through SetStageData. The boss, genius and rush clicks read it when they are
        /// clicked, so they act on the stage shown most recently.
        /// </summary>
        private StageInfo thisStageInfo; 

        #region overrides
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_rush).onClick = Rush;
            // This tip is fixed and does not depend on the current stage.
            UIEventListener.Get(metalIcon).onClick = go 
                => RewardHelper.ShowCommonRewardTips(RewardHelper.GetCommonReward(CommonRewardType.Item, 2, 1));
            UIEventListener.Get(bossIcon.gameObject).onClick = go =>
                {
                    // The boss is looked up by BossId at click time. Find returns null when no
                    // monster matches, and that null is passed on as BossInfo.
                    var monInfo = Singleton<MonsterManager>.Instance.MonsterList.Find(t => t.ID == thisStageInfo.BossId);
                    Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow(
                        "ChallengeBossPopup",
                        FensaVel.UI.MMUIHelper.Hash(
                            "BossInfo", monInfo,
                            "BOSSStage", thisStageInfo.ID));
                };
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void LoadContent()
        {
            btn_rush = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "btn_rush").gameObject;
            label_stageName = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_stageName");

            bossIcon = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "bossHead");
            metalIcon = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "metalIcon").gameObject;
            label_bossDetail = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_bossDetail");
            geniusIcon = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "geniusFragIcon").gameObject;

        }

        public override void OnWindowOpen(Hashtable hash, FensaVel.UI.MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.transform.localPosition = new Vector3(0, 0, -50);
            // Without a StageInfo key, the window keeps whatever stage it held before.
            if(hash.ContainsKey("StageInfo"))
            {
                // The as cast gives null when the value is of another type.
                SetStageData(hash["StageInfo"] as StageInfo);
            }

       }
        #endregion

        #region public method
        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
        }

        public void SetStageData(StageInfo sInfo)
        {
            thisStageInfo = sInfo;
            RefreshUI();
        }

        #endregion

        private void RefreshUI()
        {
            // The button is made visible first and hidden at the end only for stages not below
            // CurMaxStage. With CurMaxStage 5, stages 1 to 4 keep it, and stage 5 and above hide
            // it.
            btn_rush.SetActive(true);
            bossIcon.spriteName = thisStageInfo.BossIconName;
            bossIcon.GetComponent<UIButton>().normalSprite = thisStageInfo.BossIconName;
            label_stageName.text = thisStageInfo.Name;
            var monInfo = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == thisStageInfo.BossId);
            // Joins the boss's display name, a two-space Lv tag and the stage's monster level.
            label_bossDetail.text = FensaVel.UI.MMUIHelper.BuildString(monInfo.ShowName, "  Lv",thisStageInfo.MonLevel);
            geniusIcon.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(thisStageInfo.BossDropGeniusId));
            geniusIcon.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(thisStageInfo.BossDropGeniusId));
            FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(geniusIcon, "frame").spriteName = (GeniusUIUtil.GetGeniusFrameSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(thisStageInfo.BossDropGeniusId)));
            // Assignment replaces the previous handler, so repeated refreshes never stack clicks.
            UIEventListener.Get(geniusIcon).onClick = go =>
                RewardHelper.ShowCommonRewardTips(
                RewardHelper.GetCommonReward(
                CommonRewardType.GeniusFrag, thisStageInfo.BossDropGeniusId, 1));

            if (User.Me.CurHero.CurMaxStage <= thisStageInfo.ID)
                btn_rush.SetActive(false);
        }

        public void Rush(GameObject btn)
        {
            // A count of zero or below opens the purchase flow and returns without calling OnRush.
            if (Singleton<DailyDataManager>.Instance.LeftStageRushTime <= 0)
            {
                Singleton<DailyDataManager>.Instance.PurchaseTimes(PurchaseTimesType.Stage);
                return;
            }
            Singleton<StageManager>.Instance.OnRush(thisStageInfo);
        }
    }
}
