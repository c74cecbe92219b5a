/*
 * Row in the upgrade task list that caches its label and button children on Awake. SetThisTaskInfo
 * stores a task and redraws its name, capped progress and either the go or the finish button.
 * TaskItemData wraps a task so the list view can hold it.
 */
using UnityEngine;

using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class UpgradeTaskItem : MonoBehaviour {

        UILabel label_name;
        UILabel label_process;
        GameObject btn_go;
        GameObject btn_finish;
    
        UpgradeTaskInfo thisTaskInfo;

        void Awake()
        {
            LoadContent();
        }

        // Use this for initialization
        void Start () {
        
        }
    
        // Update is called once per frame
        void Update () {
        
        }
    
        public void SetThisTaskInfo(UpgradeTaskInfo task)
        {
            thisTaskInfo = task;
            RefreshUI();
        }

        public void LoadContent()
        {
            label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
            label_process = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_process");
            btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
            btn_finish = MMUIHelper.FindDeepChild(gameObject, "btn_finish").gameObject;
        }

        public void RefreshUI()
        {
            // The click handler is replaced on every refresh and reads thisTaskInfo only when
            // clicked, so a reused row jumps to whatever task it shows at that moment.
            UIEventListener.Get(btn_go).onClick = delegate(GameObject a)
            {
                JumpHelper.JumpTo(thisTaskInfo.TaskJumpKey);
            };
            label_name.text = thisTaskInfo.TaskName;
            // Progress never shows past the target: current 7 and target 5 displays 5/5.
            uint showsize = (thisTaskInfo.CurrentValue > thisTaskInfo.TargetValue) ? thisTaskInfo.TargetValue : thisTaskInfo.CurrentValue;
            label_process.text= MMUIHelper.BuildString(showsize, "/", thisTaskInfo.TargetValue);

            if (thisTaskInfo.IsReceived)
            {
                btn_finish.gameObject.SetActive(true);
                btn_go.gameObject.SetActive(false);
            }
            else
            {
                btn_finish.gameObject.SetActive(false);
                btn_go.gameObject.SetActive(true);
            }
        }

        public class TaskItemData : LoopItemData
        {
            public UpgradeTaskInfo UpgradeTaskData;

            public TaskItemData(UpgradeTaskInfo task)
            {
                UpgradeTaskData = task;
            }
        }
    }

}
