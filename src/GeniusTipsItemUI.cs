/*
 * One row in a list of ways to get a genius. SetThisGeniusSource stores the genius and its source
 * type and fills the label. Later, the go button's JumpTo reads those stored values to open the
 * matching window. Awake looks up the children named label_tips and btn_go before wiring the
 * button.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class GeniusTipsItemUI : MonoBehaviour 
{
    UILabel label_tips;
    GameObject btn_go;
    GeniusSourceType TheGeniusSource;
    GeniusInfo TheGenius;

    void Awake()
    {
        LoadContent();
        
        UIEventListener.Get(btn_go).onClick = JumpTo;
    }
	
    void LoadContent()
    {
        label_tips = MMUIHelper.FindDeepChild<UILabel>(this.gameObject,"label_tips");
        btn_go = MMUIHelper.FindDeepChild(this.gameObject, "btn_go").gameObject;
    }

	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    /// <summary>
    /// For Stage, the label adds the name of the stage in StageManager's list whose ID equals
    /// genius.FirstOccurStage. Enum values without a case leave the label unchanged.
    /// </summary>
    public void SetThisGeniusSource(GeniusInfo genius, GeniusSourceType type)
    {
        this.TheGeniusSource = type;
        this.TheGenius = genius;
        switch (type)
        {
            case GeniusSourceType.PrivilegeGift:
                label_tips.text = "特权——礼包赠送";
                break;
            case GeniusSourceType.Store:
                label_tips.text = "商城——天赋抽取";
                break;
            case GeniusSourceType.Stage:
                label_tips.text = "关卡——" + Singleton<StageManager>.Instance.StageInfoList.Find(t => t.ID == genius.FirstOccurStage).Name;
                break;
        }
    }

    

    /// <summary>
    /// A Stage jump is refused with a short message when the hero's highest stage is below the
    /// genius's first stage. For example, CurMaxStage 40 and FirstOccurStage 45 returns early
    /// without closing any window. Otherwise the big map opens focused on that stage.
    /// </summary>
    void JumpTo(GameObject btn)
    {
        switch (TheGeniusSource)
        {
            case GeniusSourceType.PrivilegeGift:
                Singleton<MMUIManager>.Instance.OpenWindow("PrivilegePopup");
                break;
            case GeniusSourceType.Store:
                Singleton<MMUIManager>.Instance.OpenWindow("StoreWindow", MMUIHelper.Hash("Page", "Genius"));
                break;
            case GeniusSourceType.Stage:
                if(IxdeZo.User.Me.CurHero.CurMaxStage < TheGenius.FirstOccurStage)
                {
                    MessageHelper.ShowShortMessage("关卡尚未开启！");
                    return;
                }
                Singleton<MMUIManager>.Instance.OpenWindow("BigMapWindow", MMUIHelper.Hash("FocusID", TheGenius.FirstOccurStage,"Rush",1));
                break;
        }
        // The pet windows are closed after every jump that did not return early, including source
        // types with no case in the switch.
        Singleton<MMUIManager>.Instance.CloseWindow("PetDetailPopup");
        Singleton<MMUIManager>.Instance.CloseWindow("PetWindow");
    }
}
