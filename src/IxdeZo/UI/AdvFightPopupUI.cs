/*
 * Runs the fight on an adventure square. Opening the window takes the throw result from the
 * opening table, fills the hero and monster sides and clears the result label. The fight button
 * then settles the square through AdventureManager, saves, sets both blood labels and shows the
 * reward text and popup. The result is shared between opening and clicking, so the window needs a
 * "result" entry to be opened with.
 */
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The fight on an adventure square: the hero against the square's monster; the fight gives
    /// the win or the lose reward.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class AdvFightPopupUI : MMUIBaseWindow
    {
        private GameObject btn_fight;
        private GameObject btn_close;
        private AdvFightModel heroModel;
        private AdvFightModel monsterModel;
        private UILabel label_result;
        /// <summary>
        /// Set on each open and read on the fight click; it is null if the entry is missing or not
        /// a ThrowResult.
        /// </summary>
        private ThrowResult result;

        public override void LoadContent()
        {
            btn_fight = MMUIHelper.FindDeepChild(gameObject, "btn_fight").gameObject;
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            heroModel = MMUIHelper.FindDeepChild<AdvFightModel>(gameObject, "heroModel");
            monsterModel = MMUIHelper.FindDeepChild<AdvFightModel>(gameObject, "monsterModel");
            label_result = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_result");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_fight).onClick = OnFightButtonClick;
            UIEventListener.Get(btn_close).onClick = (go) => MMUIManager.Instance.CloseWindow("AdvFightPopup");
        }

        public override void OnWindowOpen(Hashtable values, MMUIWindowInfo info)
        {
            base.OnWindowOpen(values, info);
            result = values["result"] as ThrowResult;
            heroModel.SetModelData(User.Me.CurHero.HeroType.ToString(), User.Me.CurHero.RoleName);
            monsterModel.SetModelData("adv_monster", "Monster " + MonoSingleton<UniData>.Instance.AdvMonsterPower);
            label_result.text = string.Empty;
            // The click hides the button, so showing it again here allows one fight per opening.
            btn_fight.SetActive(true);
        }

        private void OnFightButtonClick(GameObject btn)
        {
            // Hidden first so the same result cannot be settled twice.
            btn_fight.SetActive(false);
            AdventureManager manager = Singleton<AdventureManager>.Instance;
            bool won = manager.IsFightWon;
            // A win shows the hero at 50% and the monster at 0%; a loss shows the hero at 0% and
            // the monster at 50%.
            heroModel.StartFight(won ? 0.5f : 1f);
            monsterModel.StartFight(won ? 1f : 0.5f);
            // Settling comes before saving so the saved state includes this square's outcome.
            manager.SettleGrid(result);
            manager.Save();
            heroModel.StopFighting();
            monsterModel.StopFighting();
            label_result.text = (won ? "胜利 " : "失败 ") + result.CachedReward;
            RewardHelper.ShowCommonRewardPopup(new[] { result.CachedReward });
        }
    }
}
