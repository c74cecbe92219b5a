/*
 * Hosts the activity popup: a column of buttons on the left, one per activity returned by
 * EDActivityManager.GetShowActivity, and a right pane that shows the sub-page for the selected
 * button. A button is created once per ButtonName and cached in buttonsDic. A page is loaded from
 * resources the first time its button is chosen and cached in btnPagesDic, so reopening the window
 * reuses both. On open, RefreshUI rebuilds the visible buttons and selects the first one, then
 * RefreshNewLogic sets each button's new-content marker; the markers also refresh whenever
 * NewLogicManager raises "NewActivity". The window closes itself when there is nothing to show or
 * when the month card is not open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using InControl;

namespace IxdeZo.UI
{
    public class EDActivityPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        Transform leftButton;
        Transform rightPage;
        string pagesPath = "Activity/SecondPages/";
        /// <summary>
        /// Buttons shown by the latest refresh, in display order. ChoosePage and RefreshNewLogic
        /// work only on these.
        /// </summary>
        List<GameObject> currentButtons = new List<GameObject>();
        /// <summary>
        /// Every button created so far, keyed by ButtonName, which is also the button's GameObject
        /// name.
        /// </summary>
        Dictionary<string, GameObject> buttonsDic = new Dictionary<string, GameObject>();
        /// <summary>
        /// Pages keyed by button name. A null value means the name has been chosen before its page
        /// was loaded.
        /// </summary>
        Dictionary<string, BaseSecondPage> btnPagesDic = new Dictionary<string, BaseSecondPage>();
        [SerializeField]
        GameObject buttonPrefab;

        #region Function和Event的处理方法
        public void Register(string type)
        {
            // Adds EventHandler for the given message type. OnDestroy removes it only for "Data",
            // the one type that OnInitialize registers.
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            
        }

        public void EventHandler(string key, Hashtable hash)
        {            
        }
        #endregion

        #region 系统函数
        public override void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            leftButton = MMUIHelper.FindDeepChild(gameObject, "leftButton");
            rightPage = MMUIHelper.FindDeepChild(gameObject, "rightPage");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            // Subscribed here and removed in OnDestroy, so the handler lasts as long as the window
            // object.
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicEvent;
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        void HandleNewLogicEvent(string key)
        {
            if(key == "NewActivity")
            {
                RefreshNewLogic();
            }
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // RefreshUI must run first, because RefreshNewLogic walks the currentButtons list that
            // RefreshUI rebuilds.
            RefreshUI();
            RefreshNewLogic();
            // This check comes after the refresh, so the buttons and the first page are still
            // built even when the window then closes.
            if(!MonthCardManager.Instance.IsCardOpen)
            {
                MMUIManager.Instance.CloseWindow("EDActivityPopup");
            }
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
        }

        public override void OnDestroy()
        {
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicEvent;
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }
        #endregion

        public void RefreshUI()
        {
            // Every cached button is hidden first, so only the buttons re-added below end up
            // visible.
            foreach(var pair in buttonsDic)
            {
                pair.Value.SetActive(false);
            }
            currentButtons.Clear();
            List<ActivityInfo> activityList = EDActivityManager.Instance.GetShowActivity();
            for(int i = 0; i < activityList.Count; i++)
            {
                ActivityInfo activity = activityList[i];
                // A cached button is reused as it is, so its label keeps the ActivityName it was
                // given when created.
                if(buttonsDic.ContainsKey(activity.ButtonName))
                {
                    currentButtons.Add(buttonsDic[activity.ButtonName]);
                    continue;
                }
                GameObject btn = GameObject.Instantiate(buttonPrefab) as GameObject;
                btn.transform.parent = leftButton;
                btn.transform.localScale = Vector3.one;
                // The button is named after ButtonName so that ChoosePage, SetButtonAndPage and
                // RefreshNewLogic can work from btn.name alone.
                btn.name = activity.ButtonName;
                MMUIHelper.FindDeepChild<UILabel>(btn, "Label").text = activity.ActivityName;
                currentButtons.Add(btn);
                buttonsDic.Add(activityList[i].ButtonName, btn);

                UIEventListener.Get(btn).onClick = ChoosePage;
            }

            for(int i = 0; i < currentButtons.Count; i++)
            {
                currentButtons[i].SetActive(true);
                // Buttons stack downward 80 units apart starting at y 366: the first at 366, the
                // second at 286, the third at 206.
                currentButtons[i].transform.localPosition = new Vector3(0, 366 - 80 * i, 0);
            }
            // Choosing the first button shows its page. With no activities there is nothing to
            // show, and the popup closes.
            if(currentButtons.Count > 0)
            {
                ChoosePage(currentButtons[0]);
            }
            else
            {
                MMUIManager.Instance.CloseWindow("EDActivityPopup");
            }
        }

        public void ChoosePage(GameObject btn)
        {
            // A null placeholder ensures SetButtonAndPage can index btnPagesDic by this name.
            if (!btnPagesDic.ContainsKey(btn.name))
            {
                btnPagesDic.Add(btn.name, null);
            }
            // Every loaded page is hidden before the chosen one is shown, so at most one page is
            // visible.
            foreach (var pair in btnPagesDic)
            {
                if (pair.Value != null)
                {
                    pair.Value.gameObject.SetActive(false);
                }
            }

            // All current buttons return to the normal sprite, and the chosen one gets the
            // selected sprite afterwards.
            foreach (GameObject obj in currentButtons)
            {
                obj.GetComponent<UISprite>().spriteName = "4.6_button_1";
                obj.GetComponent<UIButton>().normalSprite = "4.6_button_1";
            }
            // For this button only the sprite changes. No page is loaded or shown, and the pages
            // hidden above stay hidden.
            if (btn.name == "btn_triReward")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                
            }
            else
            {
                SetButtonAndPage(btn);
            }
        }

        void SetButtonAndPage(GameObject btn)
        {

            btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
            btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";

            // Drops the first four characters of the button name, so btn_sevenDay becomes
            // page_sevenDay, which is loaded from Activity/SecondPages/page_sevenDay. A name
            // shorter than four characters makes Substring throw.
            string name = "page_" + btn.name.Substring(4, btn.name.Length - 4);
            // The page is built only on first selection. Later selections reuse the cached
            // component.
            if (btnPagesDic[btn.name] == null)
            {
                GameObject page = GameObject.Instantiate(ResourcesGetHelper.GetResource(pagesPath + name)) as GameObject;
                page.transform.parent = rightPage;
                page.transform.localPosition = Vector3.zero;
                page.transform.localScale = Vector3.one;
                page.GetComponent<BaseSecondPage>().SetPagePanelLayer();
                page.name = name;
                btnPagesDic[btn.name] = page.GetComponent<BaseSecondPage>();
            }
            BaseSecondPage secondP = btnPagesDic[btn.name];
            secondP.gameObject.SetActive(true);
            // The page receives the activity stored under the same button name before its
            // RefreshUI redraws it.
            secondP.SetActivityInfo(EDActivityManager.Instance.AllActivityDic[btn.name]);
            secondP.RefreshUI();
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("EDActivityPopup");
        }

        public void RefreshNewLogic()
        {
            // Only active buttons in the current list are updated, and each must have a child
            // named haveNew.
            foreach (GameObject btn in currentButtons)
            {
                if(btn.activeSelf)
                {
                    GameObject have = MMUIHelper.FindDeepChild(btn, "haveNew").gameObject;
                    if(btn.name == "btn_sevenDay")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewSevenDay);
                    }
                    else if(btn.name == "btn_firstBuy")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewFirstBuy);
                    }
                    else if(btn.name == "btn_plate")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewPlate);
                    }
                    else if(btn.name == "btn_sumDiamond")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewSumUp);
                    }
                    else if(btn.name == "btn_dailyDiamond")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewDailyDiamond);
                    }
                    else if(btn.name == "btn_privilegePlate")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewPrivilegePlate);
                    }
                    else if(btn.name == "btn_purchaseBack")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewTotalPurchase);
                    }
                    else if(btn.name == "btn_totalCost")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewTotalConsume);
                    }
                    else if(btn.name == "btn_totalLogin")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewTotalLogin);
                    }
                    else if(btn.name == "btn_fund")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewFund);
                    }
                    else if(btn.name == "btn_powerRank")
                    {
                        have.SetActive(NewLogicManager.Instance.HasNewPowerRank);
                    }
                    else
                    {
                        // A button name not listed above hides its marker.
                        have.SetActive(false);
                    }
                }
            }
        }
    }
}
