/*
 * Fills one activity sub-page with the title, description, button caption and button action for
 * one of six doubled-reward or discount activities, chosen by CurrentType. Awake looks up the
 * labels and the button once. SetActivityInfo writes the activity's time range, and RefreshUI
 * writes the texts and click handlers, so CurrentType must be set before RefreshUI runs. When a
 * jump succeeds, each action button opens another window and then closes the EDActivityPopup
 * window that hosts this page.
 */
using System;
using System.Linq;
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.Guider;

using FensaVel.UI;
using XLua;

[LuaCallCSharp]
public class DoublePageUI : BaseSecondPage
{
    /// <summary>
    /// Selects which branch of RefreshUI runs. A value outside the six handled cases leaves the
    /// labels and the button handler as they were.
    /// </summary>
    public DoubleActivityType CurrentType;
    UILabel label_title;
    UILabel label_content;
    UILabel label_btn;
    GameObject btn_go;
	// Use this for initialization
    void Awake()
    {
        // The lookups run here so the fields exist before SetActivityInfo or RefreshUI use them.
        // Neither method checks them for null.
        LoadContent();
    }
    void LoadContent()
    {
        // label_timecount is not declared in this class, so it comes from the base page. It is
        // looked up here together with this class's own fields.
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
        label_content = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");
        label_btn = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_btn");
        btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
    }

    public override void SetActivityInfo(ActivityInfo activity)
    {
        // A null activity leaves the previous time text unchanged.
        if (activity == null)
        {
            return;
        }
        // Any BeginDate on or before the cut-off built here, including default(DateTime), is
        // treated as having no fixed period. A fixed text is shown instead of a range.
        if (activity.BeginDate <= new DateTime(1000, 1, 1))
        {
            label_timecount.text = "游戏运营期间";
        }
        else
        {
            // MM and dd become the two-digit month and day, and the other characters in the
            // pattern are copied literally. Both ends of the range use the same pattern.
            label_timecount.text = activity.BeginDate.ToString("MM月dd日5点") + "到" + activity.EndDate.ToString("MM月dd日5点");
        }
    }

    public override void RefreshUI()
    {
        // Each case assigns onClick with =, which replaces the handler set by an earlier
        // RefreshUI. Repeated refreshes therefore never stack handlers.
        switch(CurrentType)
        {
            case DoubleActivityType.DoubleDungeon:
                label_title.text = "地牢翻倍";
                label_content.text = "活动期间，地牢免费次数翻倍。";
                label_btn.text = "前往地牢";
                UIEventListener.Get(btn_go).onClick = (go) =>
                {
                    JumpHelper.JumpTo("DungeonWindow");
                    MMUIManager.Instance.CloseWindow("EDActivityPopup");
                };
                break;
            case DoubleActivityType.DoubleSecret:
                label_title.text = "秘境翻倍";
                label_content.text = "活动期间，组队秘境获得的奖励翻倍。";
                label_btn.text = "前往秘境";
                UIEventListener.Get(btn_go).onClick = (go) =>
                {
                    JumpHelper.JumpTo("TeamWindow");
                    MMUIManager.Instance.CloseWindow("EDActivityPopup");
                };
                break;
            case DoubleActivityType.DoublePvp:
                label_title.text = "竞技场翻倍";
                label_content.text = "活动期间，竞技场免费次数翻倍。";
                label_btn.text = "前往竞技";
                 UIEventListener.Get(btn_go).onClick = (go) =>
                {
                    JumpHelper.JumpTo("PvpWindow");
                    MMUIManager.Instance.CloseWindow("EDActivityPopup");
                };
                break;
            case DoubleActivityType.GeniusDiscount:
                label_title.text = "天赋折扣";
                // The discount value is multiplied by 10 for display, so 0.8 shows as 8 and 0.75
                // shows as 7.5, followed by the trailing text.
                label_content.text = "活动期间，天赋十连抽消耗的钻石"+ (EDActivityManager.Instance.GeniusDiscount * 10f).ToString()+"折。";
                label_btn.text = "前往抽取";
                 UIEventListener.Get(btn_go).onClick = (go) =>
                 {
                     // The store opens only when the module is unlocked. Otherwise a short message
                     // is shown and the popup stays open.
                     if(GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Genius))
                     {
                         MMUIManager.Instance.OpenWindow("StoreWindow", MMUIHelper.Hash("Page", "Genius"));
                         MMUIManager.Instance.CloseWindow("EDActivityPopup");
                     }
                     else
                     {
                         MessageHelper.ShowShortMessage("天赋尚未开启！");
                     }
                 };
                break;
            case DoubleActivityType.PetDiscount:
                label_title.text = "宠物折扣";
                label_content.text = "活动期间，宠物十连抽消耗的钻石" + (EDActivityManager.Instance.PetDiscount * 10f).ToString() + "折。";
                label_btn.text = "前往抽取";
                 UIEventListener.Get(btn_go).onClick = (go) =>
                 {
                     if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))
                     {
                         MMUIManager.Instance.OpenWindow("StoreWindow", MMUIHelper.Hash("Page", "Pet"));
                         MMUIManager.Instance.CloseWindow("EDActivityPopup");
                     }
                     else
                     {
                         MessageHelper.ShowShortMessage("天赋尚未开启！");
                     }
                 };
                break;
            case DoubleActivityType.MakeDiscount:
                label_title.text = "打造折扣";
                label_content.text = "活动期间，打造消耗的熔炼值" + (EDActivityManager.Instance.MakeDiscount * 10f).ToString() + "折。";
                label_btn.text = "前往打造";
                 UIEventListener.Get(btn_go).onClick = (go) =>
                 {
                         MMUIManager.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash("SelectPage", "Make"));
                         MMUIManager.Instance.CloseWindow("EDActivityPopup");
                 };
                break;
        }

        // The help popup shows the same text as label_content. It is captured after the switch, so
        // it matches the case just chosen.
        ActivityTips = label_content.text;
        // btn_help is also not declared here. It is looked up again and its handler replaced on
        // every refresh.
        btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
        UIEventListener.Get(btn_help).onClick = (go) =>
        {
            MessageHelper.ShowNormalText(ActivityTips, "活动规则");
        };
    }
}
