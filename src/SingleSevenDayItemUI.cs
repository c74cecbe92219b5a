/*
 * Row widget for one seven-day task that shows its name, rewards and progress. It switches between
 * the go, claim, finished and buy buttons according to the task's state. A list page calls
 * SetThisActivity, which stores the task and redraws the row, and the claim button sends the task
 * to HappySevenDayManager. Score-gift tasks are drawn as purchasable offers with a price; every
 * other type is drawn as a progress task. The nested SevenDayActivityItemData carries one task
 * into the scroll list.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

/*
FileName: 	SingleSevenDayItemUI.cs
Description : 活动item
*/
public class SingleSevenDayItemUI : MonoBehaviour {

	#region UI对象
	private UILabel label_name;
	private GameObject btn_get;
	private GameObject btn_go;
	private GameObject btn_buy;
	private UILabel label_price;
	private UILabel label_process;		
	private GameObject btn_finish;
	private RewardPanelHelper rewardPanel;
	#endregion	 
	#region 实例数据

	/// <summary>
	/// Set by SetThisActivity. RefreshUI and GetReward read it, so it must be set before either
	/// runs.
	/// </summary>
	private BaseTaskInfo thisActivity;
	#endregion
 
	#region UI事件响应

	private void LoadContent(){
		label_name = MMUIHelper.FindDeepChild<UILabel >(gameObject,"label_name");
		btn_get = MMUIHelper.FindDeepChild(gameObject,"btn_get").gameObject;
		btn_go = MMUIHelper.FindDeepChild(gameObject,"btn_go").gameObject;

		label_process = MMUIHelper.FindDeepChild<UILabel >(gameObject,"label_process");
        btn_finish = MMUIHelper.FindDeepChild(gameObject, "btn_finish").gameObject;

		btn_buy = MMUIHelper.FindDeepChild(gameObject, "btn_buy").gameObject;
		// The price label is searched for only under the buy button.
		label_price = MMUIHelper.FindDeepChild<UILabel>(btn_buy, "label_price");

		rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject,"rewardPanel");
	}

	void Awake()
	{
		LoadContent();

        // Only the claim button is wired here; the buy button gets its handler in RefreshUI.
        UIEventListener.Get(btn_get).onClick = GetReward;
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
		// A score-gift task must be a SevenDayDiamondActivityInfo. Otherwise the as-cast gives
		// null and the price read throws.
		if (thisActivity.TaskTypeKey == TaskType.ScoreGift)
		{
            btn_go.SetActive(false);
            btn_get.SetActive(false);
            SevenDayDiamondActivityInfo diamondInfo = thisActivity as SevenDayDiamondActivityInfo;
            label_price.text = diamondInfo.Price.ToString();

            RewardHelper.AddButtonEvent(btn_buy);
            // Assigning onClick replaces any earlier handler, so after a redraw or row reuse only
            // the current task's handler remains.
            UIEventListener.Get(btn_buy).onClick = (GameObject go) => { 
                    diamondInfo.FinishTask();
            };

            // Once the offer is received, the finished marker takes the place of the buy button.
            btn_finish.SetActive(diamondInfo.IsReceived);
            btn_buy.SetActive(!diamondInfo.IsReceived);
        }
        else
		{
            btn_buy.SetActive(false);
            // Progress reads as current/target; for example, current 3 and target 5 gives "3/5".
            // For PvpRank tasks the next line overwrites this with the current value alone.
            label_process.text = MMUIHelper.BuildString(thisActivity.CurrentValue, "/", thisActivity.TargetValue);
            if (thisActivity.TaskTypeKey == TaskType.PvpRank)
            {
                label_process.text = thisActivity.CurrentValue.ToString();
            }
            // A received task shows only the finished marker. Otherwise a completed task shows the
            // claim button and an incomplete one shows the go button.
            if (thisActivity.IsReceived)
            {
                this.btn_finish.gameObject.SetActive(true);
                this.btn_go.SetActive(false);
                this.btn_get.SetActive(false);
                this.btn_buy.SetActive(false);
            }
            else
            {
                bool isDone = thisActivity.IsCompleted;
                this.btn_go.SetActive(!isDone);
                this.btn_get.SetActive(isDone);
                this.btn_finish.SetActive(false);
            }
        }
	}

	public void GetReward(GameObject btn)
	{
        HappySevenDayManager.Instance.ReceiveTask(thisActivity);
    }
    #endregion


    #region 案例
    /// <summary>
    /// Wrapper that carries one task into the LoopScrollView rows.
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
