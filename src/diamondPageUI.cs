/*
 * Activity page that shows the account's total top-up amount and a diamond figure derived from it,
 * with a button to the purchase popup. Awake finds the labels and button and sets the rules text.
 * SetActivityInfo wires the help button and writes the activity period. RefreshUI reads
 * AccountTotalMoney from SDKPayMentManager for both labels.
 */
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;
using XLua;

/*
FileName: 	diamondPageUI.cs
Description : 超级补偿活动界面
*/
[LuaCallCSharp]
public class diamondPageUI : BaseSecondPage
{
    #region UI对象
    private UILabel label_rmb;
    private UILabel label_diamond;
    private GameObject btn_go;
    #endregion

    #region 案例

    void Awake()
    {
        LoadContent();
        UIEventListener.Get(btn_go).onClick = GoPurchase;

        ActivityTips = "1.此次测试期间充值的钻石将在公测的时候返还130%";
    }

    #endregion

    #region UI事件响应

    private void LoadContent()
    {
        label_rmb = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rmb");
        label_diamond = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_diamond");

        // The base page's countdown label is bound here to a child named label_time.
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_time");
        btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
    }

    public override void SetActivityInfo(ActivityInfo activity)
    {
        // A null activity leaves the help button unwired and the period label unchanged.
        if (activity == null)
        {
            return;
        }
        btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
        UIEventListener.Get(btn_help).onClick = (GameObject go) =>
        {
            MessageHelper.ShowNormalText(ActivityTips, "活动规则");
        };

        // A very early BeginDate, such as DateTime.MinValue, shows a fixed ongoing-period text
        // instead of a date range.
        if (activity.BeginDate <= new System.DateTime(1000, 1, 1))
        {
            this.label_timecount.text = MMUIHelper.BuildString("游戏运营期间");
            return;
        }
        // The shown end is the day before EndDate, so an EndDate at the start of a day displays
        // the last full day.
        this.label_timecount.text = MMUIHelper.BuildString(activity.BeginDate.ToString("MM月dd日"), "到", activity.EndDate.AddDays(-1).ToString("MM月dd日"));
    }
    #endregion
    #region 数据处理层
    public override void RefreshUI()
    {
        this.label_rmb.text = MMUIHelper.BuildString("¥",Singleton<SDKPayMentManager>.Instance.AccountTotalMoney);

        // The diamond figure is the account total multiplied by 13; for example, a total of 10
        // gives 130.
        this.label_diamond.text = (Singleton<SDKPayMentManager>.Instance.AccountTotalMoney * 13).ToString();
    }

    private void GoPurchase(GameObject btn)
    {
        // Opens the purchase popup first, then closes the activity popup that hosts this page.
        MMUIManager.Instance.OpenWindow("EDPurchasePopup");
        MMUIManager.Instance.CloseWindow("EDActivityPopup");
    }
    #endregion
}
