/*
 * Shows one achievement task row inside a looping scroll list. Awake caches the child widgets by
 * name, and SetThisTaskInfo stores a task and redraws the row. RefreshUI fills in the icon, name,
 * description and first reward. It then shows one of three states: the go button with progress,
 * the get button wired to EDTaskManager.ReceiveTask, or the finished background. The nested
 * TaskItemData wraps a task so the page can pass it through the scroll view.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp]
    public class AchieveTaskItem : MonoBehaviour
    {
        [LuaCallCSharp]
        public class TaskItemData : LoopItemData
        {
            public AchievementTaskInfo AchievementTaskData;
            public TaskItemData(AchievementTaskInfo task)
            {
                AchievementTaskData = task;
            }
        }

        UILabel label_taskName;
        UILabel label_des;
        UILabel label_reward;
        UISprite icon_achivementTask;

        GameObject btn_go;
        UILabel label_go;
        GameObject btn_get;
        GameObject bg_finish;

        AchievementTaskInfo thisAchievementTaskInfo;
        /// <summary>
        /// Child names must match the prefab; the get button is "btn_Get" with a capital G, and
        /// label_go is looked up under btn_go rather than the root.
        /// </summary>
        void LoadContent()
        {
            label_taskName = this.gameObject.FindDeepChild<UILabel>("label_taskName");
            label_des = this.gameObject.FindDeepChild<UILabel>("label_des");
            label_reward = this.gameObject.FindDeepChild<UILabel>("label_reward");
            icon_achivementTask = this.gameObject.FindDeepChild<UISprite>("icon_achivementTask");
            btn_go = this.gameObject.FindDeepChild("btn_go").gameObject;
            btn_get = this.gameObject.FindDeepChild("btn_Get").gameObject;
            label_go = btn_go.FindDeepChild<UILabel>("label_go");
            bg_finish = this.gameObject.FindDeepChild("bg_finish").gameObject;
        }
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

        public void SetThisTaskInfo(AchievementTaskInfo task)
        {
            thisAchievementTaskInfo = task;
            RefreshUI();
        }
        /// <summary>
        /// Needs Awake and SetThisTaskInfo to have run first, and RewardList must hold at least one
        /// entry.
        /// </summary>
        public void RefreshUI()
        {
            icon_achivementTask.spriteName = thisAchievementTaskInfo.TaskIconString;
            label_taskName.text = thisAchievementTaskInfo.TaskName;
            label_des.text = thisAchievementTaskInfo.TaskDescribe;
            label_reward.text = thisAchievementTaskInfo.RewardList[0].ToString();

            // For a completed, unreceived task the chain below matches neither branch, so the
            // get-button state set here is what remains.
            if (thisAchievementTaskInfo.IsCompleted == true && thisAchievementTaskInfo.IsReceived == false)
            {
                btn_go.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(true);
                // Assigning onClick replaces the earlier handler, so repeated refreshes do not
                // stack calls; the delegate reads the field when clicked.
                UIEventListener.Get(btn_get).onClick = delegate(GameObject go)
                {
                    EDTaskManager.Instance.ReceiveTask(thisAchievementTaskInfo);
                };
                bg_finish.gameObject.SetActive(false);
            }

            if (thisAchievementTaskInfo.IsReceived == true)
            {
                btn_go.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(false);
                bg_finish.gameObject.SetActive(true);
            }
            else if (thisAchievementTaskInfo.IsCompleted == false)
            {
                btn_go.gameObject.SetActive(true);
                bg_finish.gameObject.SetActive(false);
                btn_get.gameObject.SetActive(false);

                // Rank tasks show the rank prefix plus the raw value instead of current/target,
                // e.g. CurrentValue 12 gives the prefix followed by "12".
                if (thisAchievementTaskInfo.TaskTypeKey == TaskType.PvpRank)
                {
                    label_go.text = "排名: " + thisAchievementTaskInfo.CurrentValue.ToString();
                }
                else
                {
                    string strValue = string.Empty;
                    label_go.text = strValue + TaskDataHelper.TaskValueStringHelper((int)thisAchievementTaskInfo.CurrentValue) + "/" + TaskDataHelper.TaskValueStringHelper((int)thisAchievementTaskInfo.TargetValue);
                }
            }
        }
    }
}
