/*
 * Displays one activity entry in a looping scroll list: its name, its rewards through a
 * RewardPanelHelper, an optional progress label, and one of three buttons. SetThisActivity stores
 * the activity, tags it with a source string and redraws. RefreshUI picks which button to show
 * from IsReceived and IsCompleted. Pressing the get button hands the activity to
 * EDActivityManager.GetReward.
 */
using UnityEngine;
using FensaVel.UI;
using DG.Tweening;
using IxdeZo.Data;

namespace IxdeZo.UI{
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SingleActivityItemUI : MonoBehaviour
{
    /// <summary>
    /// Row payload for the loop scroll view. The page that creates the list wraps each activity in
    /// one, and its init callback unwraps it.
    /// </summary>
    public class ActivityItemData : LoopItemData
    {
        public BaseActivityInfo thisActivity;
        public ActivityItemData(BaseActivityInfo activity)
        {
            thisActivity = activity;
        }
    }

    private UILabel label_name;
    private GameObject btn_get;
    private GameObject btn_go;
    private UILabel label_process;
    private GameObject btn_finish;
    private RewardPanelHelper rewardPanel;

    private BaseActivityInfo thisActivity;

    public SingleActivityItemUI()
    {
    }

    private void LoadContent()
    {
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        btn_get = MMUIHelper.FindDeepChild(gameObject, "btn_get").gameObject;
        btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
        label_process = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_process");
        btn_finish = MMUIHelper.FindDeepChild(gameObject, "btn_finish").gameObject;
        rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject, "rewardPanel");
    }

    void Awake()
    {
        LoadContent();
        // Only btn_get gets a click handler here.
        UIEventListener.Get(btn_get).onClick = GetReward;
    }

    public void SetThisActivity(BaseActivityInfo activity, string activitySource)
    {
        thisActivity = activity;
        // The source is set on the activity before RefreshUI runs.
        thisActivity.SetActivitySource(activitySource);
        RefreshUI();
    }

    public void RefreshUI()
    {
        label_name.text = thisActivity.ActivityName;
        rewardPanel.SetCurrentReward(thisActivity.RewardList);
        // Skipped when label_process is null. Otherwise, for example, a current value of 3 and a
        // target of 5 show "3/5".
        if (label_process != null)
        {
            label_process.text = MMUIHelper.BuildString(thisActivity.CurrentValue, "/", thisActivity.TargetValue);
        }

        // Picks one of three states. A received activity shows only the finish mark, a completed
        // but unreceived one shows get, and any other shows go. IsReceived is checked first, so a
        // received activity shows finish whatever IsCompleted holds.
        if (thisActivity.IsReceived == true)
        {
            btn_finish.gameObject.SetActive(true);
            btn_go.SetActive(false);
            btn_get.SetActive(false);
        }
        else
        {
            if (thisActivity.IsCompleted == true)
            {
                btn_get.SetActive(true);
                btn_go.SetActive(false);
            }
            else
            {
                btn_go.SetActive(true);
                btn_get.SetActive(false);
            }
            btn_finish.SetActive(false);
        }
    }

    public void GetReward(GameObject btn)
    {
        Singleton<EDActivityManager>.Instance.GetReward(thisActivity);
    }
}
}
