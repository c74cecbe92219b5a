/*
 * Task popup with two tabs, daily and achievement; each tab has a badge showing how many tasks are
 * ready to claim. ChooseButton is the only tab switch: it resets both tab sprites, highlights the
 * clicked tab, shows its page, records the choice in PageLabel and calls Refresh. Refresh updates
 * both badges from EDTaskManager counts and asks only the visible page to redraw. "ReceiveTask"
 * and "SetTaskValue" messages on the "Data" channel trigger Refresh while the window is active.
 * Opening without a "Page" entry in the hash always lands on the daily tab.
 */
using System;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class EDTaskPopup : MMUIBaseWindow
    {
        #region Field Definations

        private GameObject btn_daily;
        private GameObject btn_achievement;
        private GameObject daily_tips;
        private GameObject achievement_tips;
        private UILabel label_tipsDaily;
        private UILabel label_tipsAchievement;
        private GameObject page_daily;
        private GameObject page_achievement;
        private GameObject btn_close;

        /// <summary>
        /// Holds "daily" or "achievement" after a tab has been chosen, and stays null until
        /// ChooseButton first runs.
        /// </summary>
        private string PageLabel;



        #endregion

        #region Custom Functions

        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
           
            // Only these two task-change keys cause a redraw, and only while the window is active.
            // Any other "Data" message is ignored.
            if (key == "ReceiveTask" || key == "SetTaskValue")
            {
                if (gameObject.activeSelf)
                {
                    Refresh();
                }

            }
        }

        #endregion Custom Functions


        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(btn_close).onClick = ClosePage;

        }

        public override void LoadContent()
        {
            btn_daily = MMUIHelper.FindDeepChild(gameObject, "btn_daily").gameObject;
            btn_achievement = MMUIHelper.FindDeepChild(gameObject, "btn_achievement").gameObject;

            // Each tab button has its own "tips" badge child, and each badge label is looked up
            // inside its own badge, so the two "label_tips" children don't collide.
            daily_tips = MMUIHelper.FindDeepChild(btn_daily, "tips").gameObject;
            label_tipsDaily = MMUIHelper.FindDeepChild<UILabel>(daily_tips, "label_tips");

            achievement_tips = MMUIHelper.FindDeepChild(btn_achievement, "tips").gameObject;
            label_tipsAchievement = MMUIHelper.FindDeepChild<UILabel>(achievement_tips, "label_tips");

            page_daily = MMUIHelper.FindDeepChild(gameObject, "page_daily").gameObject;
            page_achievement = MMUIHelper.FindDeepChild(gameObject, "page_achievement").gameObject;

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

            // Both tabs share ChooseButton, which tells them apart by GameObject name. A button
            // whose name matches neither only gets its sprites reset and a Refresh with the
            // previous PageLabel.
            UIEventListener.Get(btn_daily).onClick = ChooseButton;
            UIEventListener.Get(btn_achievement).onClick = ChooseButton;

        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // When the hash carries "Page", no tab switch happens here, so the previously shown
            // tab and PageLabel stay as they were.
            if (!hash.Contains("Page"))
            {
                ChooseButton(btn_daily);
            }
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
        }

        public override void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }



        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("EDTaskPopup");
        }

        public void ChooseButton(GameObject btn)
        {
            // Both tabs are first given the same sprite, then the clicked tab is overwritten with
            // the other one. The UIButton normalSprite is set alongside spriteName so the button's
            // normal state matches the sprite.
            btn_daily.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            btn_daily.GetComponent<UIButton>().normalSprite = "4.1_button_2_2";
            btn_achievement.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            btn_achievement.GetComponent<UIButton>().normalSprite = "4.1_button_2_2";

            if (btn.name == "btn_daily")
            {
                PageLabel = "daily";
                btn_daily.GetComponent<UISprite>().spriteName = "4.1_button_2_1";
                btn_daily.GetComponent<UIButton>().normalSprite = "4.1_button_2_1";
                page_daily.gameObject.SetActive(true);
                page_achievement.gameObject.SetActive(false);
            }
            else if (btn.name == "btn_achievement")
            {
                PageLabel = "achievement";
                btn_achievement.GetComponent<UISprite>().spriteName = "4.1_button_2_1";
                btn_achievement.GetComponent<UIButton>().normalSprite = "4.1_button_2_1";
                page_daily.gameObject.SetActive(false);
                page_achievement.gameObject.SetActive(true);
            }
            Refresh();

        }

        public void Refresh()
        {
            RefreshTips();

            // Any value other than "daily", including a null PageLabel, redraws the achievement
            // page.
            if (PageLabel == "daily")
            {
                page_daily.GetComponent<DailyTaskPageUI>().RefreshUI();
            }
            else
            {
                page_achievement.GetComponent<AchieveTaskPageUI>().RefreshUI();
            }
        }

        public void RefreshTips()
        {
            // A count of zero hides the badge; any nonzero count, for example 3, shows the badge
            // with the text "3".
            if (EDTaskManager.Instance.AchievementAvailableNum != 0)
            {
                achievement_tips.gameObject.SetActive(true);
                label_tipsAchievement.text = EDTaskManager.Instance.AchievementAvailableNum.ToString();
            }
            else
            {
                achievement_tips.gameObject.SetActive(false);
            }

            if (EDTaskManager.Instance.DailyAvailableNum != 0)
            {
                daily_tips.gameObject.SetActive(true);
                label_tipsDaily.text = EDTaskManager.Instance.DailyAvailableNum.ToString();
            }
            else
            {
                daily_tips.gameObject.SetActive(false);
            }
        }




    }
}
