/*
 * Drives the daily task page. RefreshUI rebuilds the sorted task list in the looping scroll view
 * and shows total liveness on a fill bar and a label, both capped at 100. It also refreshes the
 * chest get button and binds each chest widget in chestArray to the matching entry of
 * EDTaskManager's chest task list.
 */
using UnityEngine;
using System.Collections.Generic;
using FensaVel.UI;
using System;
using IxdeZo.Data;
using XLua;


namespace IxdeZo.UI
{
    [LuaCallCSharp]
    public class DailyTaskPageUI : MonoBehaviour
    {
        LoopScrollView dailyTaskScrollView;
        UISprite fullfill;
        GameObject btn_chestGet;
        UILabel label_complete;
        [SerializeField]
        GameObject[] chestArray;

        public DailyTaskPageUI()
        { }

        void Awake()
        {
            LoadContent();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        void LoadContent()
        {
            dailyTaskScrollView = gameObject.FindDeepChild<LoopScrollView>("contentPanel");
            btn_chestGet = this.gameObject.FindDeepChild("btn_chestGet").gameObject;

            fullfill = gameObject.FindDeepChild<UISprite>("fullfill");
            label_complete = gameObject.FindDeepChild<UILabel>("label_complete");
        }

        public void RefreshUI()
        {
            RefreshDailyTask();

            // Caps the shown value at 100, e.g. 130 gives "100/100" with a full bar, while 45
            // gives "45/100" and fillAmount 0.45.
            int tempLive = EDTaskManager.Instance.TotalLiveness >= 100 ? 100 : EDTaskManager.Instance.TotalLiveness;
            if (EDTaskManager.Instance.TotalLiveness >= 100)
            {
                fullfill.fillAmount = 1;
            }
            else
            {
                fullfill.fillAmount = EDTaskManager.Instance.TotalLiveness / 100f;
            }


            // The btn_chestGet object must carry a btnChestUI component.
            btn_chestGet.GetComponent<btnChestUI>().RefreshUI();
            label_complete.text = tempLive + "/" + "100";
            for (int i = 0; i < chestArray.Length; i++)
            {
                chestArray[i].GetComponent<ChestItemUI>().SetTaskInfo(EDTaskManager.Instance.CurrentChestTaskList[i]);
            }
        }

        public void RefreshDailyTask()
        {

            List<LoopItemData> par = new List<LoopItemData>();
            List<DailyTaskInfo> serverDailyTaskInfoList = EDTaskManager.Instance.CurrentDailyTaskList;
            // Sorts with TaskStateComparator before wrapping, so rows appear in comparator order.
            serverDailyTaskInfoList.Sort(new TaskStateComparator<DailyTaskInfo>());
            for (int i = 0; i < serverDailyTaskInfoList.Count; i++)
            {
                DailyTaskItem.TaskItemData temp = new DailyTaskItem.TaskItemData(serverDailyTaskInfoList[i]);
                par.Add(temp);
            }
            dailyTaskScrollView.CommonInitOrReset(par, OnInitDailyTasklData);
        }

        void OnInitDailyTasklData(LoopItemObject dailytask, LoopItemData itemData)
        {
            // The row widget must carry a DailyTaskItem, and itemData must be a
            // DailyTaskItem.TaskItemData, since both results are used without checks.
            DailyTaskItem.TaskItemData tempData = itemData as DailyTaskItem.TaskItemData;
            DailyTaskItem dailyTaskUI = dailytask.widget.GetComponent<DailyTaskItem>();
            dailyTaskUI.SetThisDailyTaskInfo(tempData.DailyTaskData);
        }
    }
}
