/*
 * Row widget for one weekly task that shows its name, rewards and progress. It toggles the go,
 * claim and finished buttons according to the task's state. SetThisActivity stores the task and
 * redraws the row. The claim button sends the task to WeeklyActivityManager, and the go button
 * jumps to the screen named by the task's jump key.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

/*
FileName: 	WeeklyActivityItemUI.cs
Description : 周活动
*/
public class WeeklyActivityItemUI : MonoBehaviour {

	#region UI对象
	private UILabel label_name;
	private GameObject btn_get;
	private GameObject btn_go;
	private UILabel label_price;
	private UILabel label_process;		
	private GameObject btn_finish;
	private RewardPanelHelper rewardPanel;
	#endregion	 
	#region 实例数据

	/// <summary>
	/// Set by SetThisActivity and read by both click handlers, so the row must be bound before it
	/// is clicked.
	/// </summary>
	private BaseTaskInfo thisActivity;
	#endregion
 
	#region UI事件响应

	private void LoadContent(){
		label_name = MMUIHelper.FindDeepChild<UILabel >(gameObject,"label_name");
		btn_get = MMUIHelper.FindDeepChild(gameObject,"btn_get").gameObject;
		btn_go = MMUIHelper.FindDeepChild(gameObject,"btn_go").gameObject;

		label_process = MMUIHelper.FindDeepChild<UILabel >(gameObject,"label_process");
		btn_finish = MMUIHelper.FindDeepChild(gameObject,"btn_finish").gameObject;

		rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject,"rewardPanel");
	}

	void Awake()
	{
		LoadContent();
		
		UIEventListener.Get(btn_get).onClick = GetReward;
		UIEventListener.Get(btn_go).onClick = GoJump;
	}

    private void GoJump(GameObject btn)
    {
        // Reads thisActivity at click time, so the jump target always follows the task currently
        // bound to the row.
        JumpHelper.JumpTo(thisActivity.TaskJumpKey);
    }

    #endregion
 
    #region 数据处理层

    public void SetThisActivity(BaseTaskInfo activity)
	{
		this.thisActivity = activity;

		RefreshUI();
	}

	public void RefreshUI()
	{
		rewardPanel.SetCurrentReward(thisActivity.RewardList);

		label_name.text = thisActivity.TaskDescribe;
		// Shows current/target; for example, current 2 and target 7 gives "2/7". For PvpRank tasks
		// the next lines replace it with the current value alone.
		label_process.text = MMUIHelper.BuildString(thisActivity.CurrentValue, "/", thisActivity.TargetValue);
        if (thisActivity.TaskTypeKey == TaskType.PvpRank)
        {
            label_process.text = thisActivity.CurrentValue.ToString();
        }

        // A received task shows only the finished marker. Otherwise the claim button appears once
        // the task is completed, and the go button appears before that.
        if (thisActivity.IsReceived)
		{
			btn_finish.gameObject.SetActive(true);
			btn_go.SetActive(false);
			btn_get.SetActive(false);
		}
		else
		{
			bool isDone = thisActivity.IsCompleted;
			btn_go.SetActive(!isDone);
			btn_get.SetActive(isDone);
			btn_finish.SetActive(false);
		}
	}

	public void GetReward(GameObject btn)
	{
        WeeklyActivityManager.Instance.ReceiveTask(thisActivity);
    }
	#endregion


	#region 案例
	/// <summary>
	/// Wrapper that carries one task as scroll-list item data.
	/// </summary>
	public class SevenDayActivityItemData : LoopItemData
	{
		public BaseTaskInfo thisActivity;

		public SevenDayActivityItemData(BaseTaskInfo activity)
		{
			this.thisActivity  = activity;
		}
	}
    #endregion
}
