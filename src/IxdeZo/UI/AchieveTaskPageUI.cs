/*
 * Fills the achievement page's looping scroll view. RefreshDailyTask sorts EDTaskManager's
 * achievement list with TaskStateComparator and wraps each task in AchieveTaskItem.TaskItemData.
 * It hands the wrapped list to the scroll view with a callback that binds each row's
 * AchieveTaskItem to its task.
 */
using UnityEngine;
using System.Collections.Generic;
using FensaVel.UI;
using System;
using IxdeZo.Data;


namespace IxdeZo.UI
{
    public class AchieveTaskPageUI : MonoBehaviour
    {
        private LoopScrollView achievementTaskScrollView;

        void Awake()
        {
            LoadContent();
        }

        void LoadContent()
        {
            achievementTaskScrollView = gameObject.FindDeepChild<LoopScrollView>("contentPanel");
        }

        public void RefreshUI()
        {
            RefreshDailyTask();
        }

        public void RefreshDailyTask()
        {
            List<LoopItemData> par = new List<LoopItemData>();
            List<AchievementTaskInfo> serverDailyTaskInfoList = EDTaskManager.Instance.CurrentAchivementTaskInfo;
            // List.Sort reorders the list returned by CurrentAchivementTaskInfo in place before
            // the rows are built from it.
            serverDailyTaskInfoList.Sort(new TaskStateComparator<AchievementTaskInfo>());
            for (int i = 0; i < serverDailyTaskInfoList.Count; i++)
            {
                AchieveTaskItem.TaskItemData temp = new AchieveTaskItem.TaskItemData(serverDailyTaskInfoList[i]);
                par.Add(temp);
            }
            achievementTaskScrollView.CommonInitOrReset(par, OnInitDailyTasklData);
        }
        /// <summary>
        /// The row widget must carry an AchieveTaskItem, and itemData must be a TaskItemData, since
        /// the as-cast result is used without a check.
        /// </summary>
        void OnInitDailyTasklData(LoopItemObject dailytask, LoopItemData itemData)
        {
            AchieveTaskItem.TaskItemData tempData = itemData as AchieveTaskItem.TaskItemData;
            AchieveTaskItem dailyTaskUI = dailytask.widget.GetComponent<AchieveTaskItem>();
            dailyTaskUI.SetThisTaskInfo(tempData.AchievementTaskData);
        }
    }
}
