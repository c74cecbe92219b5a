/*
 * Shows one daily task row. Awake caches the child widgets, and SetThisDailyTaskInfo stores a task
 * and redraws the row. RefreshUI shows the first reward with the task's liveness points, plus one
 * of three states: progress with a go button, a get button calling EDTaskManager.ReceiveTask, or a
 * finished background. The go button jumps through JumpHelper using the task's jump key. The
 * nested TaskItemData carries a task through the scroll view.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp]
    public class DailyTaskItem : MonoBehaviour
    {
        UILabel label_taskName;
        UILabel label_des;
        UILabel label_reward;
        UISprite icon_dailyTask;

        GameObject btn_go;
        UILabel label_go;
        GameObject btn_get;
        GameObject bg_finish;

        DailyTaskInfo thisDailyTaskInfo;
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
            label_taskName = this.gameObject.FindDeepChild<UILabel>("label_taskName");
            label_des = this.gameObject.FindDeepChild<UILabel>("label_des");
            label_reward = this.gameObject.FindDeepChild<UILabel>("label_reward");
            icon_dailyTask = this.gameObject.FindDeepChild<UISprite>("icon_dailyTask");
            btn_go = this.gameObject.FindDeepChild("btn_go").gameObject;
            // The prefab's get button name uses a capital G, and label_go is searched under
            // btn_go.
            btn_get = this.gameObject.FindDeepChild("btn_Get").gameObject;
            label_go = btn_go.FindDeepChild<UILabel>("label_go");
            bg_finish = this.gameObject.FindDeepChild("bg_finish").gameObject;

        }

        public void SetThisDailyTaskInfo(DailyTaskInfo task)
        {
            thisDailyTaskInfo = task;
            RefreshUI();
        }
        public void RefreshUI()
        {
            icon_dailyTask.spriteName = thisDailyTaskInfo.TaskIconString;
            label_taskName.text = thisDailyTaskInfo.TaskName;
            label_des.text = thisDailyTaskInfo.TaskDescribe;
            // Joins the first reward, two spaces, the liveness label and LivenessNum; RewardList
            // must hold at least one entry.
            label_reward.text = thisDailyTaskInfo.RewardList[0].ToString() + "  " + "活跃度" + thisDailyTaskInfo.LivenessNum;

            // The three conditions cover every pair of IsCompleted and IsReceived values, so
            // exactly one branch runs per refresh.
            if (thisDailyTaskInfo.IsCompleted == true && thisDailyTaskInfo.IsReceived == false)
            {
                btn_go.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(true);
                bg_finish.gameObject.SetActive(false);
                UIEventListener.Get(btn_get).onClick = delegate(GameObject go)
                {
                    EDTaskManager.Instance.ReceiveTask(thisDailyTaskInfo);
                };
            }
            else if (thisDailyTaskInfo.IsReceived == true)
            {
                btn_go.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(false);
                bg_finish.gameObject.SetActive(true);
            }
            else if (thisDailyTaskInfo.IsCompleted == false)
            {
                btn_go.gameObject.SetActive(true);
                bg_finish.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(false);
                // Progress is shown unformatted, e.g. CurrentValue 3 and TargetValue 5 give "3/5".
                label_go.text = thisDailyTaskInfo.CurrentValue + "/" + thisDailyTaskInfo.TargetValue;
            }
            // Set on every refresh whatever the state; assigning onClick replaces the earlier
            // handler, and the delegate reads thisDailyTaskInfo when clicked.
            UIEventListener.Get(btn_go).onClick = delegate(GameObject go)
            {
                JumpHelper.JumpTo(thisDailyTaskInfo.TaskJumpKey);
            };
        }

        [LuaCallCSharp]
        public class TaskItemData : LoopItemData
        {
            public DailyTaskInfo DailyTaskData;

            public TaskItemData(DailyTaskInfo task)
            {
                DailyTaskData = task;
            }
        }
    }
}
