/*
 * One entry of a genius collection view. It shows a genius's icon, frame and name, then either its
 * owned state or an unlock progress bar, plus a new marker. SetGeniusInfo stores the genius and
 * redraws through RefreshUI and RefreshNewLogic, while later NewGeniusLogicDataChange events
 * redraw only the marker. Clicking the icon or the detail button either unlocks a locked genius
 * that reports IsLevelUpAvailable, by giving the hero a copy, or opens the GeniusGeneratePopup
 * window for it.
 */
using UnityEngine;
using IxdeZo.Data;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.UI;

namespace IxdeZo.UI
{
public class GeniusBookSingleUI : MonoBehaviour
{
    private UISprite genius_Icon;
    private GameObject mask_Genius;
    private UILabel geniusName;
    private GameObject owned;
    private GameObject label_owned;
    private GameObject exp;
    private UISprite curExp;
    private UILabel detail;
    private GameObject btn_detail;
    private UILabel label_detail;
    private GameObject haveNew;
    private UISprite genius_background;

    private GeniusInfo thisGeniusInfo;

    private void Awake()
    {
        LoadContent();
        // Both the detail button and the icon lead to GeniusCheck. The event subscription made
        // below is removed in OnDestroy.
        UIEventListener.Get(this.btn_detail).onClick = GeniusCheck;
        UIEventListener.Get(this.genius_Icon.gameObject).onClick = GeniusCheck;

        Singleton<NewLogicManager>.Instance.NewLogicEvent += HandleNewLogicChange;
    }

    private void OnDestroy()
    {
        Singleton<NewLogicManager>.Instance.NewLogicEvent -= HandleNewLogicChange;
    }
    public void HandleNewLogicChange(string key)
    {
        if (key == "NewGeniusLogicDataChange")
        {
            RefreshNewLogic();
        }
    }
    /// <summary>
    /// Reads thisGeniusInfo, so it depends on SetGeniusInfo having run before the first
    /// NewGeniusLogicDataChange event arrives.
    /// </summary>
    private void RefreshNewLogic()
    {
        haveNew.SetActive(false);
        if (this.thisGeniusInfo.IsLevelUpAvailable)
            haveNew.SetActive(true);
    }
    public void LoadContent()
    {
        this.genius_Icon = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "genius");
        this.mask_Genius = MMUIHelper.FindDeepChild(this.gameObject, "mask_genius").gameObject;
        this.geniusName = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_gTitle");
        this.owned = MMUIHelper.FindDeepChild(this.gameObject, "owned").gameObject;
        this.label_owned = MMUIHelper.FindDeepChild(this.owned, "label_owned").gameObject;
        this.exp = MMUIHelper.FindDeepChild(this.owned, "exp").gameObject;
        this.curExp = MMUIHelper.FindDeepChild<UISprite>(this.exp, "curExp");
        this.detail = MMUIHelper.FindDeepChild<UILabel>(this.exp, "detail");
        this.btn_detail = MMUIHelper.FindDeepChild(this.gameObject, "btn_detail").gameObject;
        this.label_detail = MMUIHelper.FindDeepChild<UILabel>(this.btn_detail, "label_detail");
        this.haveNew = MMUIHelper.FindDeepChild(this.gameObject, "haveNew").gameObject;
        this.genius_background = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "genius_background");
    }

    public void SetGeniusInfo(GeniusInfo genius)
    {
        this.thisGeniusInfo = genius;
        this.RefreshUI();
        this.RefreshNewLogic();
    }

    public void RefreshUI()
    {
        this.genius_Icon.spriteName = GeniusUIUtil.GetGeniusIconSprite(this.thisGeniusInfo);
        // normalSprite is set too, so the UIButton keeps showing this genius's icon when its state
        // changes.
        this.genius_Icon.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(this.thisGeniusInfo);
        this.genius_background.spriteName = GeniusUIUtil.GetGeniusFrameSprite(this.thisGeniusInfo);
        // Unlocked entries show the level in the name and the owned label, and the detail label is
        // set to check here. Locked entries are masked and show the plain name and the progress
        // bar, and RefreshExpUI sets their detail label.
        if (this.thisGeniusInfo.IsUnlocked)
        {
            this.mask_Genius.gameObject.SetActive(false);
            this.geniusName.text = MMUIHelper.BuildString(this.thisGeniusInfo.Name, "  ", this.thisGeniusInfo.CurrentLevel, Localization.Get("lv"));
            this.label_owned.gameObject.SetActive(true);
            this.exp.SetActive(false);
            this.label_detail.text = Localization.Get("check");
        }
        else
        {
            this.mask_Genius.gameObject.SetActive(true);
            this.geniusName.text = this.thisGeniusInfo.Name;
            this.label_owned.gameObject.SetActive(false);
            this.exp.SetActive(true);
            this.RefreshExpUI();
        }
    }

    private void RefreshExpUI()
    {
        // A genius ready to unlock shows a full bar in the other bar sprite, and its button reads
        // create. The fragment count text is built the same way in both branches.
        if (this.thisGeniusInfo.IsLevelUpAvailable)
        {
            this.curExp.spriteName = "tianfutujian_tiao_3";
            this.curExp.fillAmount =1;
            this.detail.text = MMUIHelper.BuildString(
                (int)User.Me.CurHero.GeniusFragList[this.thisGeniusInfo.Id],
                "/",
                this.thisGeniusInfo.unlockNextLevelHonour);
            this.label_detail.text = Localization.Get("create");
        }
        else
        {
            this.curExp.spriteName = "tianfutujian_tiao_2";
            // Multiplying by 1.0f makes the division floating point: 30 fragments against an
            // unlockNextLevelHonour of 60 gives 0.5 rather than 0.
            this.curExp.fillAmount = (int)User.Me.CurHero.GeniusFragList[this.thisGeniusInfo.Id] * 1.0f / (int)this.thisGeniusInfo.unlockNextLevelHonour;
            this.detail.text = MMUIHelper.BuildString(
                (int)User.Me.CurHero.GeniusFragList[this.thisGeniusInfo.Id],
                "/",
                this.thisGeniusInfo.unlockNextLevelHonour);
            this.label_detail.text = Localization.Get("check");
        }
    }

    private void GeniusCheck(GameObject btn)
    {
        // Only a locked genius that reports IsLevelUpAvailable is unlocked here, by adding a copy
        // from GetCopy to the hero. Every other case, including an unlocked genius, opens the
        // popup with this genius under the key "GeniusInfo".
        if (!this.thisGeniusInfo.IsUnlocked && thisGeniusInfo.IsLevelUpAvailable)
        {
            GeniusInfo ge = this.thisGeniusInfo.GetCopy();
            User.Me.CurHero.GainNewGenius(ge);
        }
        else
        {
            Singleton<MMUIManager>.Instance.OpenWindow("GeniusGeneratePopup", MMUIHelper.Hash(new object[] { "GeniusInfo", this.thisGeniusInfo }));
        }
    }
}
}
