/*
 * Drives a seven-day event popup with one button per day and two tabs: the day's own task list or
 * that day's single purchase entry. OnWindowOpen numbers the day buttons and calls RefreshUI,
 * which re-selects the stored day through ChooseButton. That in turn calls RefreshActivity to
 * rebuild the scrolling list and RefreshLabel to set tab captions, highlights and the red dot. The
 * fields day and CurrentType are shared by these methods and decide what every refresh shows.
 * Update redraws the countdown each frame, and "Data" messages trigger a refresh while the popup
 * is visible.
 */
using System;
using System.Collections;

using UnityEngine;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections.Generic;

namespace IxdeZo.UI
{
    public class EDSevenDayPopup : MMUIBaseWindow
    {
        /// <summary>
        /// One entry per day; OnWindowOpen gives index i the ButtonDay i + 1, and RefreshLabel
        /// looks that number up in ActivityDic, which only holds keys 1 to 7.
        /// </summary>
        [SerializeField]
        private GameObject[] buttons;

        private LoopScrollView contentPanel;
        private GameObject contentBg;
        private GameObject btn_close;
        private GameObject genius;
        private UISprite fill;
        private UILabel label_get;
        private GameObject btn_get;
        private UILabel label_timeCount;
        private UILabel label_leftCount;
        private GameObject leftCount;

        private GameObject emptyPage;

        //切换
        private GameObject toggle1;
        private GameObject toggle2;

        private GameObject toggle1_new;
        private GameObject toggle2_new;

        private UILabel label_toggle1;
        private UILabel label_toggle2;

        /// <summary>
        /// Chooses the list RefreshActivity builds: Normal lists the day's tasks, Daily lists the
        /// single purchase entry for the day.
        /// </summary>
        private SevenPageType CurrentType;

        /// <summary>
        /// Maps a day number to the caption shown on toggle1; filled in OnInitialize.
        /// </summary>
        private Dictionary<int, string> ActivityDic = new Dictionary<int, string>();

        /// <summary>
        /// OnDestroy removes only the "Data" subscription, so any other type passed here would stay
        /// subscribed.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Only these two keys cause a refresh, and nothing is redrawn while the popup is
            // hidden; OnWindowOpen rebuilds the view when it is shown again.
            if (key == "ReceiveSevenDay" || key == "PurchaseSevenDaily")
            {
                if (this.gameObject.activeSelf == true)
                {
                    this.RefreshUI();
                    this.RefreshNew();
                }
            }

        }


        /// <summary>
        /// Caches child objects by name; the handlers wired in OnInitialize and every refresh
        /// method read these fields.
        /// </summary>
        public override void LoadContent()
        {
            contentPanel = gameObject.FindDeepChild<LoopScrollView>("contentPanel");
            contentBg = gameObject.FindDeepChild("contentBg").gameObject;
            btn_close = gameObject.FindDeepChild("btn_close").gameObject;
            genius = gameObject.FindDeepChild("genius").gameObject;
            label_get = gameObject.FindDeepChild<UILabel>("label_get");
            fill = gameObject.FindDeepChild<UISprite>("fill");
            btn_get = gameObject.FindDeepChild("btn_get").gameObject;
            label_timeCount = gameObject.FindDeepChild<UILabel>("label_timeCount");
            label_leftCount = gameObject.FindDeepChild<UILabel>("label_leftCount");
            leftCount =  gameObject.FindDeepChild("leftCount").gameObject;
            emptyPage = gameObject.FindDeepChild("emptyPage").gameObject;

            //可切换
            toggle1 = gameObject.FindDeepChild("toggle1").gameObject;
            toggle2 = gameObject.FindDeepChild("toggle2").gameObject;
            label_toggle1 = toggle1.FindDeepChild<UILabel>("label_name");
            label_toggle2 = toggle2.FindDeepChild<UILabel>("label_name");
            // Each tab's "haveNew" child is its red dot, switched by RefreshLabel and RefreshNew.
            toggle1_new = ((UnityEngine.Component)toggle1.FindDeepChild("haveNew")).gameObject;
            toggle2_new = ((UnityEngine.Component)toggle2.FindDeepChild("haveNew")).gameObject;
        }

        public override void OnInitialize()
        {
            // Clearing first lets OnInitialize run again without Dictionary.Add throwing on a
            // duplicate key.
            ActivityDic.Clear();
            ActivityDic.Add(1,"人物等级");
            ActivityDic.Add(2,"闯关进度");
            ActivityDic.Add(3,"精练等级");
            ActivityDic.Add(4,"技能等级");
            ActivityDic.Add(5,"天赋数量");
            ActivityDic.Add(6,"宠物数量");
            ActivityDic.Add(7,"竞技场");

            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = (GameObject go) => { MMUIManager.Instance.CloseWindow("EDSevenDayPopup"); };

            foreach (var button in buttons)
            {
                UIEventListener.Get(button).onClick = ChooseButton;
            }
            // Claims every reward through the manager, then closes the popup if the seven-day
            // event reports itself closed after the claim.
            UIEventListener.Get(btn_get).onClick = (GameObject go) => {
                Singleton<HappySevenDayManager>.Instance.GetAllReward();
                if (Singleton<HappySevenDayManager>.Instance.IsSevenDayClose)
                {
                    MMUIManager.Instance.CloseWindow("EDSevenDayPopup");
                }
            };
            UIEventListener.Get(genius).onClick = (GameObject go) => {
                // Shows a tip for one talent fragment whose id is the event's reward id.
                CommonRewardData reward = RewardHelper.GetCommonReward(CommonRewardType.GeniusFrag, (int)Singleton<HappySevenDayManager>.Instance.HappySevenRewardID, 1);
                RewardHelper.ShowCommonRewardTips(reward);
            };

            //可切换
            UIEventListener.Get(toggle1).onClick = ChooseToggle;
            UIEventListener.Get(toggle2).onClick = ChooseToggle;

            Register("Data");

        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }


        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash,windowInfoData);

            // Numbers the buttons from 1 and clears every highlight before RefreshUI picks one.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].GetComponent<SevenDayButtonHelper>().ButtonDay = i + 1;
                buttons[i].GetComponent<SevenDayButtonHelper>().SetButton(false);
            }

            // Each open starts on the Normal tab, but day is not reset, so the popup reopens on
            // the last chosen day.
            CurrentType = SevenPageType.Normal;

            RefreshUI();

        }

        /// <summary>
        /// Stays 0 until the first ChooseButton; RefreshUI treats 0 as day 1.
        /// </summary>
        private int day;

        private void Update()
        {
            if (this.gameObject.activeSelf)
            {
                // While the activity runs, the label counts down to ReceiveTime. Once that time
                // has passed, neither label is touched and both keep their last text.
                if (!Singleton<HappySevenDayManager>.Instance.IsActivityClose)
                {
                    TimeSpan leftTime = Singleton<HappySevenDayManager>.Instance.ReceiveTime - ServerManager.Instance.CurrentServerTime;
                    if (leftTime.TotalSeconds > 0)
                    {
                        label_timeCount.text = TimeViewHelper.GetTimeShow(leftTime) + "后可领取";
                        leftCount.SetActive(true);
                        label_leftCount.text = TimeViewHelper.GetTimeShow(leftTime);
                    }
                }
                else
                {
                    // After the activity closes, the countdown runs to EndReceiveTime instead and
                    // the second counter is hidden.
                    leftCount.SetActive(false);
                    TimeSpan leftTime = Singleton<HappySevenDayManager>.Instance.EndReceiveTime - ServerManager.Instance.CurrentServerTime;
                    label_timeCount.text = TimeViewHelper.GetTimeShow(leftTime) + "内可领取"; 
                }
            }
        }

        /// <summary>
        /// Highlights only the clicked button, then fills the content area or shows the empty page
        /// for its day.
        /// </summary>
        public void ChooseButton(GameObject btn)
        {
            foreach (var item in this.buttons)
            {
                item.GetComponent<SevenDayButtonHelper>().SetButton(false);
            }
            btn.GetComponent<SevenDayButtonHelper>().SetButton(true);
            if (Singleton<HappySevenDayManager>.Instance.IsActivityClose)
            {
                this.emptyPage.SetActive(true);
                this.contentBg.gameObject.SetActive(false);
            }
            else
            {
                emptyPage.SetActive(false);
                contentBg.gameObject.SetActive(true);
                // A Daily tab stays selected when switching days; any other type is reset to
                // Normal.
                if (this.CurrentType == SevenPageType.Daily)
                {
                }
                else
                {
                    CurrentType = SevenPageType.Normal;
                }
                RefreshActivity(btn.GetComponent<SevenDayButtonHelper>().ButtonDay);
            }
            // The day is stored after RefreshActivity, which gets it as an argument; RefreshLabel
            // and RefreshNew read this field.
            day = btn.GetComponent<SevenDayButtonHelper>().ButtonDay;
            
            RefreshLabel();

        }

        


        public void RefreshUI()
        {
            // For example, a stored day of 3 selects buttons[2].
            if (day == 0)
            {
                ChooseButton(buttons[0]);
            }
            else
            {
                ChooseButton(buttons[day - 1]);
            }
            
            this.genius.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite((int)Singleton<HappySevenDayManager>.Instance.HappySevenRewardID);
            this.genius.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite((int)Singleton<HappySevenDayManager>.Instance.HappySevenRewardID);
            // TaskReceiveNum out of 100 sets the bar: 35 gives a fill of 0.35.
            fill.fillAmount = (int)Singleton<HappySevenDayManager>.Instance.TaskReceiveNum / 100f;
            label_get.text = string.Format("已获得  [FFFF28FF]{0}[-][6DF144FF]/100[-]", Singleton<HappySevenDayManager>.Instance.TaskReceiveNum.ToString());

            // One sprite is used while the activity is over but the seven-day event is still open;
            // the other is used in every other state.
            if (Singleton<HappySevenDayManager>.Instance.IsActivityClose && !Singleton<HappySevenDayManager>.Instance.IsSevenDayClose)
            {
                btn_get.GetComponent<UISprite>().spriteName = "kuang_button_2_1";
                btn_get.GetComponent<UIButton>().normalSprite = "kuang_button_2_1";
            }
            else
            {
                btn_get.GetComponent<UISprite>().spriteName = "kuang_button_2_2";
                btn_get.GetComponent<UIButton>().normalSprite = "kuang_button_2_2";
            }
        }

        /// <summary>
        /// Picks the tab by the clicked object's name; any other name leaves CurrentType as it was,
        /// but the list and labels are still rebuilt.
        /// </summary>
        private void ChooseToggle(GameObject btn)
        {
            if (btn.name == "toggle1")
            {
                this.CurrentType = SevenPageType.Normal;
            }
            else if (btn.name == "toggle2")
            {
                this.CurrentType = SevenPageType.Daily;
            }
            RefreshActivity(day);


            RefreshLabel();
        }

        /// <summary>
        /// Clears both tab highlights, then highlights the current one. Selecting Daily also hides
        /// that tab's red dot.
        /// </summary>
        private void RefreshLabel()
        {
            toggle1.GetComponent<ToggleButtonhelper>().SetActive(false);
            toggle2.GetComponent<ToggleButtonhelper>().SetActive(false);
            // day must be 1 to 7 here, or the dictionary lookup throws KeyNotFoundException.
            label_toggle1.text = ActivityDic[day];
            label_toggle2.text = "每日福利";
            if (this.CurrentType == SevenPageType.Normal)
            {
                toggle1.GetComponent<ToggleButtonhelper>().SetActive(true);
            }
            else
            {
                toggle2.GetComponent<ToggleButtonhelper>().SetActive(true);
                toggle2_new.SetActive(false);
            }

            this.RefreshNew();
        }

        /// <summary>
        /// 刷新红点
        /// </summary>
        public void RefreshNew()
        {
            toggle1_new.SetActive(false);

            HappySevenActivityInfo happySevenActivityInfo = Singleton<HappySevenDayManager>.Instance.AllHappySevenActivityInfo.Find((HappySevenActivityInfo t) =>
            {
                // A dot shows when any task of the selected day is completed but unclaimed, and
                // its day is not later than the event's current OpenDay.
                return t.OpenDay == this.day && t.IsCompleted == true && t.IsReceived == false && !(t.OpenDay > (int)Singleton<HappySevenDayManager>.Instance.OpenDay);
            });
            if (happySevenActivityInfo != null)
            {
                toggle1_new.SetActive(true);
            }

        }

        /// <summary>
        /// The day parameter hides the field of the same name, so the list follows the argument and
        /// not the stored day.
        /// </summary>
        public void RefreshActivity( int day)
        {           
            List<LoopItemData> datas = new List<LoopItemData>();
            List<BaseTaskInfo> activityList = new List<BaseTaskInfo>();
            if (this.CurrentType == SevenPageType.Normal)
            {               
                List<HappySevenActivityInfo> thisDayList = Singleton<HappySevenDayManager>.Instance.AllHappySevenActivityInfo.FindAll((HappySevenActivityInfo t) =>
                 {
                     return t.OpenDay == day;
                 });
                thisDayList.ForEach((HappySevenActivityInfo t) =>
                {
                    activityList.Add(t);
                });
                // Orders the day's tasks with TaskStateComparator before they are wrapped.
                activityList.Sort(new TaskStateComparator<BaseTaskInfo>());
            }
            else
            {
                List<BaseTaskInfo> thisDayList = new List<BaseTaskInfo>();
                // The Daily tab always shows exactly one row: the purchase entry stored for this
                // day.
                thisDayList.Add(Singleton<PurchaseActivityManager>.Instance.AllSevenDayDic[day]);
                activityList = thisDayList;
            }

            for (int i = 0; i < activityList.Count; i++)
            {

                SingleSevenDayItemUI.SevenDayActivityItemData item = new SingleSevenDayItemUI.SevenDayActivityItemData(activityList[i]);
                datas.Add(item);
            }
            // Hands the rows to the scroll view, which calls OnInitActivitylData to fill each item
            // widget.
            this.contentPanel.CommonInitOrReset(datas, OnInitActivitylData);
        }

        private void OnInitActivitylData(LoopItemObject activity, LoopItemData itemData)
        {
            var data = itemData as SingleSevenDayItemUI.SevenDayActivityItemData;
            SingleSevenDayItemUI activityItemUI = activity.widget.GetComponent<SingleSevenDayItemUI>();
            activityItemUI.SetThisActivity(data.thisActivity);
        }

    }
}
