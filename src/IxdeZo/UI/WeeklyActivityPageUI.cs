/*
 * Activity page that lists the current weekly tasks. Awake finds the scroll view, sets the rules
 * text and subscribes to the "Data" channel. Task-receive and task-value messages rebuild the
 * list, but only while the page is active and the activity popup is open. RefreshActivity takes
 * WeeklyActivityManager's current task list, sorts it by task state and feeds it to the scroll
 * view, whose row callback binds a WeeklyActivityItemUI to each entry.
 */
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*
FileName: 	WeeklyActivityPageUI.cs
Description : 七日奖励，累计登录...
*/
using IxdeZo.Data;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp]
    [Hotfix]
    public class WeeklyActivityPageUI : BaseSecondPage
    {
        #region UI对象
        private LoopScrollView contentPanel;
        #endregion

        #region SendMsg
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }
        public void Obsolete()
        {
        }
        #endregion

        #region ReceiveMsg
        public void EventHandler(string key, Hashtable hash)
        {
            // Only these two keys rebuild the list, and the hash payload is never read.
            if (key == "ReceiveWeekly" || key == "SetTaskValue")
            {
                if (this.gameObject.activeSelf && MMUIManager.Instance.IsWindowOpen("EDActivityPopup"))
                {
                    RefreshUI();
                }
            }
        }
        #endregion


        #region UI事件响应

        public void LoadContent()
        {
            contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");

            // The rules text is set inside LoadContent here, so it is in place as soon as Awake
            // has run.
            ActivityTips = "1.活动时间内完成任务可获得奖励.\r\n"+
            "2.活动每周重置";

        }
        #endregion
        #region 数据处理层


        void Awake()
        {
            LoadContent();
            Register("Data");
        }

        void OnDestroy()
        {
            // Must use the same type string that Awake passes to Register.
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void RefreshUI()
        {
            RefreshActivity();
        }


        public void RefreshActivity()
        {
            List<LoopItemData> itemDataList = new List<LoopItemData>();
            List<BaseTaskInfo> activityList = new List<BaseTaskInfo>();

            var current = WeeklyActivityManager.Instance.CurrentWeeklyTaskList;
            // Copies into a new list so sorting does not reorder the manager's own list.
            // TaskStateComparator then decides the row order.
            current.ForEach(t => activityList.Add(t));
            activityList.Sort(new TaskStateComparator<BaseTaskInfo>());

            for (int i = 0; i < activityList.Count; i++)
            {
                // Rows are wrapped in SingleSevenDayItemUI's data type, while the row component is
                // WeeklyActivityItemUI; only the wrapped task is read back.
                var itemData = new SingleSevenDayItemUI.SevenDayActivityItemData(activityList[i]);
                itemDataList.Add(itemData);
            }
            contentPanel.CommonInitOrReset(itemDataList, OnInitActivitylData);
        }
        #endregion

        private void OnInitActivitylData(LoopItemObject activity, LoopItemData itemData)
        {
            // Gives null if the item was built with a different data type, and the later read of
            // thisActivity then fails.
            var activityItemData = itemData as SingleSevenDayItemUI.SevenDayActivityItemData;

            // Every row prefab must carry a WeeklyActivityItemUI component.
            var activityItem = activity.widget.GetComponent<WeeklyActivityItemUI>();
            activityItem.SetThisActivity(activityItemData.thisActivity);
        }
    }
}
