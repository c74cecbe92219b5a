/*
 * Shows a scrollable map of stages. It splits the stage list into pages of seven and hands each
 * page to a MapItemUI through the loop scroll view. It also shows the remaining rush count, a
 * chest indicator and buttons for going back to the fight, buying rush times and opening the chest
 * popup. On open, CreateMap builds the pages and RefreshUI updates the label and chest animation.
 * Setting CurSelectId then raises the static SelectChangeEvent, which every subscribed StageItemUI
 * uses to redraw, and the view scrolls to that stage's page and row. "Stage" and "Data" messages
 * from MessageManager refresh the window while it is active.
 */
namespace IxdeZo.UI
{
    using System.Collections;
    using System.Collections.Generic;

    using DG.Tweening;
    using FensaVel.UI;
    using UnityEngine;

    /// <summary>
    /// 查看地图的 主界面UI
    /// 负责 卷轴的设置 ，购买传送次数，返回设置
    /// </summary>
    public class BigMapWindowUI : MMUIBaseWindow
    {
        private LoopScrollView loopMap;
        private GameObject btn_backToFight;
        private GameObject btn_addRushTime;
        private UILabel label_leftTimes;
		//领取章节奖励
		private GameObject btn_chest_click;
		private GameObject chest_ani;

        /// <summary>
        /// Shared by every StageItemUI. Writing through CurSelectId raises SelectChangeEvent;
        /// writing this field directly does not.
        /// </summary>
        private static int curSelectId;
        public delegate void SelectChangeEventHandler();

        public static event SelectChangeEventHandler SelectChangeEvent;
        public static int CurSelectId
        {
            get { return curSelectId; }
            // The event fires on every assignment, even when the value is unchanged, so every
            // subscribed stage item redraws each time.
            set
            {
                curSelectId = value;
                OnSelectChange();
            }
        }

        public static void OnSelectChange()
        {
            if (SelectChangeEvent != null)
            {
                SelectChangeEvent();
            }
        }

        /// <summary>
        /// Messages are ignored while the window object is inactive, and only these three keys
        /// trigger a refresh; any other key on either channel does nothing.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (this.gameObject.activeSelf)
            {
                if (key == "RushStage" || key == "purchaseTimeSuccess" || key == "GetChestReward")
                {
                    this.RefreshUI();
                }
            }
        }

        public override void LoadContent()
        {
            base.LoadContent();
            this.loopMap = MMUIHelper.FindDeepChild<LoopScrollView>(this.gameObject, "mapScrollView");
            this.btn_backToFight = MMUIHelper.FindDeepChild(this.gameObject, "btn_back").gameObject;
            this.btn_addRushTime = MMUIHelper.FindDeepChild(this.gameObject, "btn_add").gameObject;
            this.label_leftTimes = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_leftTime");
			// chest_ani must be found first, because the click area is looked up as its direct
			// child "clickArea".
			this.chest_ani = MMUIHelper.FindDeepChild(this.gameObject, "btn_chest").gameObject;
			this.btn_chest_click = this.chest_ani.transform.FindChild ("clickArea").gameObject;
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            // RemoveEventListener removes the same delegate from the same two channels; keep both
            // lists in step.
            Singleton<Data.MessageManager>.Instance.AddListener(this.EventHandler, "Stage");
            Singleton<Data.MessageManager>.Instance.AddListener(this.EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<Data.MessageManager>.Instance.RemoveListener(this.EventHandler, "Stage");
            Singleton<Data.MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.btn_backToFight).onClick = this.BackToFight;

            // The buy request only starts the purchase. The label changes later, when a
            // "purchaseTimeSuccess" message reaches EventHandler.
            UIEventListener.Get(this.btn_addRushTime).onClick = this.AddRushTime;
			//打开章节奖励界面
			UIEventListener.Get (this.btn_chest_click).onClick = delegate(GameObject a) {
				// The chest click area only opens the detail popup; the claim itself is not
				// handled in this class.
				Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("StageChestDetailPopup");
			};
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            Debug.Log(this.loopMap.transform.localPosition);
            // The pages must be built before FocusOn and SpringTo run, because both act on the
            // loop view's content.
            this.CreateMap();
            this.RefreshUI();
            // A "FocusID" value must be a boxed int, or the cast throws. Without one, the view
            // focuses on the hero's highest reached stage.
            if (hash.ContainsKey("FocusID"))
            {
                CurSelectId = (int)hash["FocusID"];
            }
            else
            {
                CurSelectId = (int)User.Me.CurHero.CurMaxStage;
            }

            // remainder is the stage's row within its seven-stage page (0 to 6). setAdd is 0 for
            // rows 0 to 3 and -300 per row after that, so it is never positive. Example: stage 12
            // gives remainder 4, page (12-1)/7 = 1 and setAdd -300.
            var remainder = ((CurSelectId - 1) % 7);
            var setAdd = (remainder - 3) * -300 > 0 ? 0 : ((remainder - 3) * -300);
            this.loopMap.FocusOn((CurSelectId - 1) / 7, setAdd);
            // The spring starts two frames later, from wherever FocusOn left the panel.
            this.StartCoroutine(this.SpringTo(setAdd));
            if (hash.ContainsKey("Rush"))
            {
                // List.Find returns null when no stage has this ID, and the popup then receives a
                // null StageInfo.
                Data.StageInfo tempInfo = Singleton<IxdeZo.Data.StageManager>.Instance.StageInfoList.Find(
                    s => s.ID == curSelectId);
                Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("StagePopup", MMUIHelper.Hash("StageInfo", tempInfo));
            }
        }

        #region 点击回调

        private void RefreshUI()
        {
            // The rush count comes from the daily data manager, so the label shows whatever that
            // manager currently holds.
            this.label_leftTimes.text = Singleton<Data.DailyDataManager>.Instance.LeftStageRushTime.ToString();
            // cId is the next chest not yet claimed. The chest animates "active" once CurMaxStage
            // passes cId * 10. For example, chest 2 turns active from stage 21 on. With every
            // chest claimed there is none, and it stays idle.
            var cId = User.Me.CurHero.StageChestGetList.Count + 1;
            var chestInfo = Singleton<Data.StageManager>.Instance.StageChestRewardList.Find((scInfo) =>
            {
                return scInfo.Id == cId;
            });
            if (chestInfo != null && (int)User.Me.CurHero.CurMaxStage > chestInfo.Id * 10)
            {
				// Both branches play a looping animation on track 1, replacing whatever that track
				// was playing.
				this.chest_ani.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "active", true);
            }
            else
            {
                this.chest_ani.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "idle", true);
            }
        }

        /// <summary>
        /// Waits for two frame ends before reading the panel position, so the read reflects the
        /// frames after FocusOn. The SpringPanel is added only once and reused afterwards.
        /// </summary>
        private IEnumerator SpringTo(float offset)
        {
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            if (this.loopMap.GetComponent<SpringPanel>() == null)
            {
                this.loopMap.gameObject.AddComponent<SpringPanel>();
            }

            var spring = this.loopMap.GetComponent<SpringPanel>();
            spring.strength = 8;
            // The current y is rounded to the nearest multiple of 1824 (one page) and then shifted
            // by the row offset. Example: y 2000 rounds to 1824; with offset -300 the target is
            // 1524.
            spring.target = new Vector3(0, Mathf.Round(this.loopMap.transform.localPosition.y / 1824) * 1824 + offset, 0);
            spring.enabled = true;
        }

        #endregion

        #region 生成地图和按钮

        /// <summary>
        /// Full pages take seven consecutive stages each; any remainder forms one shorter last
        /// page. Example: 23 stages give pages 0-6, 7-13, 14-20 and 21-22, so counter ends at 4.
        /// </summary>
        private void CreateMap()
        {
            List<LoopItemData> tempInfoList = new List<LoopItemData>();
            var stageList = Singleton<Data.StageManager>.Instance.StageInfoList;
            var counter = 0;
            var manNum = stageList.Count / 7;
            var leftNum = stageList.Count % 7;
            for (var i = 0; i < manNum; i++)
            {
                var temp = new List<Data.StageInfo>();
                for (var j = 0; j < 7; j++)
                {
                    temp.Add(stageList[i * 7 + j]);
                }

                counter++;
                tempInfoList.Add(new MapItemUI.MapItemData(temp));
            }

            if (leftNum > 0)
            {
                var temp = new List<Data.StageInfo>();
                // i runs from leftNum down to 1, so Count - i walks the last stages in ascending
                // order. With 23 stages it adds indices 21 and then 22.
                for (var i = leftNum; i > 0; i--)
                {
                    temp.Add(stageList[stageList.Count - i]);
                }

                tempInfoList.Add(new MapItemUI.MapItemData(temp));
                counter++;
            }

            this.loopMap.CommonInitOrReset(tempInfoList, this.OnInitMapData, false);
            this.loopMap.GetComponent<UIScrollView>().enableEdgeLimit = true;
            // The scroll limits grow by one 1824-unit page per page after the first. With 4 pages
            // the minimum y is -670 - 3*1824 = -6142 and the maximum is 90. The same values are
            // copied into the LoopScrollView cache.
            this.loopMap.GetComponent<UIScrollView>().minPosition = new Vector3(0, -670 - (counter - 1) * 1824, 0);
            this.loopMap.GetComponent<UIScrollView>().maxPosition = new Vector3(0, 90, 0);
            this.loopMap.GetComponent<LoopScrollView>().CachedMinPos = new Vector3(0, -670 - (counter - 1) * 1824, 0);
            this.loopMap.GetComponent<LoopScrollView>().CachedMaxPos = new Vector3(0, 90, 0);
        }

        private void OnInitMapData(LoopItemObject mapObj, LoopItemData itemData)
        {
            // Each page object receives only the stage list carried by its MapItemData.
            MapItemUI.MapItemData tempInfo = itemData as MapItemUI.MapItemData;
            MapItemUI tempMap = mapObj.widget.GetComponent<MapItemUI>();
            tempMap.SetMapItemInfo(tempInfo.StageList);
        }

        #endregion

        private void BackToFight(GameObject button)
        {
            // Goes back by opening the fight window; this window is not closed explicitly here.
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("FightWindow");
        }

        private void AddRushTime(GameObject btn)
        {
            Singleton<Data.DailyDataManager>.Instance.PurchaseTimes(PurchaseTimesType.Stage);
        }
    }
}
