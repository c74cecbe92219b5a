/*
 * Edits the current guild's badge, entry rule, power requirement and description in a popup
 * window. Each time the window opens, every control is reloaded from GuildDataManager's current
 * guild status, so unsaved edits are discarded. A badge choice arrives as a "ChooseAnGuildIcon"
 * message on the "Data" channel and is mapped from sprite name to a badge ID. The three option
 * buttons act as a radio group that sets curEntryMode. Saving checks the power text and the
 * description, sends all four values to GuildDataManager and closes the window.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;

/// <summary>
/// 公会设定界面
/// </summary>
public class GuildSettingPopupUI : MMUIBaseWindow
{

    /// <summary>
    /// Badge ID sent on save, 1 to 8 in the mappings below. RefreshUI overwrites it on every open,
    /// and each badge message overwrites it again.
    /// </summary>
    private int curBadgeID = 1;

    UISprite guildBadgeIcon;

    UIInput guildDesInput;

    UIInput guildPowerNeedInput;

    UILabel nameLabel;
    

    private GameObject btn_ScanBadge;

    private GameObject btn_acceptAll;

    private GameObject btn_acceptNone;

    private GameObject btn_needPower;

    private GameObject btn_saveSetting;

    private GameObject btn_close;

    

    /// <summary>
    /// Entry rule sent on save. Only the SetToggle methods change it, so it holds whichever option
    /// was ticked last.
    /// </summary>
    public TermsOfEntry curEntryMode;

    public override void OnInitialize()
    {

        base.OnInitialize();
        //设置处理
       

        Register("Data");

        // The button fields are assigned only in LoadContent, so LoadContent has to have run
        // before these bindings. The "Data" listener registered above is removed in OnDestroy.
        UIEventListener.Get(btn_ScanBadge).onClick = OnChooseBadgeBtnClick;

        UIEventListener.Get(btn_acceptAll).onClick = SetToggleA;

        UIEventListener.Get(btn_acceptNone).onClick = SetToggleB;

        UIEventListener.Get(btn_needPower).onClick = SetToggleC;

        UIEventListener.Get(btn_saveSetting).onClick = OnSaveSettingBtnClick;

        UIEventListener.Get(btn_close).onClick = OnCloseButtonClick;
    }

    public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        base.OnWindowOpen(hash, windowInfoData);
        // Reloads from stored guild data on every open, so edits dropped by closing the window are
        // not kept.
        RefreshUI();
    }
    
    public override void LoadContent()
    {
        guildBadgeIcon = MMUIHelper.FindDeepChild(gameObject, "badgeIcon").gameObject.GetComponent<UISprite>();

        guildDesInput = MMUIHelper.FindDeepChild(gameObject, "inputDes").gameObject.GetComponent<UIInput>();

        guildPowerNeedInput = MMUIHelper.FindDeepChild(gameObject, "needpowerinput").gameObject.GetComponent<UIInput>();

        nameLabel = MMUIHelper.FindDeepChild(gameObject, "nameLabel").gameObject.GetComponent<UILabel>();
        

        btn_ScanBadge = MMUIHelper.FindDeepChild(gameObject, "btn_chooseBadge").gameObject;

        btn_acceptAll = MMUIHelper.FindDeepChild(gameObject, "option1").gameObject;

        btn_acceptNone = MMUIHelper.FindDeepChild(gameObject, "option2").gameObject;

        btn_needPower = MMUIHelper.FindDeepChild(gameObject, "option3").gameObject;

        btn_saveSetting = MMUIHelper.FindDeepChild(gameObject, "btn_save").gameObject;

        btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
    }

    #region 处理消息事件
    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    public override void OnDestroy()
    {
        // Matches the Register("Data") call in OnInitialize, so a destroyed window stops receiving
        // messages.
        Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        base.OnDestroy();
    }



    public void EventHandler(string key, Hashtable hash)
    {
        // Messages that arrive while the window is hidden are dropped, so a badge chosen then is
        // not applied.
        if (!gameObject.activeSelf)
            return;


        if (key == "ChooseAnGuildIcon")
        {
            // The sprite is set before the mapping, so a name outside the eight cases is still
            // shown while curBadgeID keeps its old value. For example, "5.8_tb_3" sets that sprite
            // and curBadgeID = 3.
            guildBadgeIcon.spriteName = hash["newValue"].ToString();

            switch (hash["newValue"].ToString())
            {
                case "5.8_tb_1":

                    curBadgeID = 1;

                    break;

                case "5.8_tb_2":

                    curBadgeID = 2;

                    break;

                case "5.8_tb_3":

                    curBadgeID = 3;

                    break;

                case "5.8_tb_4":

                    curBadgeID = 4;

                    break;

                case "5.8_tb_5":

                    curBadgeID = 5;

                    break;

                case "5.8_tb_6":

                    curBadgeID = 6;

                    break;

                case "5.8_tb_7":

                    curBadgeID = 7;

                    break;

                case "5.8_tb_8":

                    curBadgeID = 8;

                    break;

            }


        }

    }
    #endregion

    #region 按钮
    void OnCloseButtonClick(GameObject btn)
    {
        Singleton<MMUIManager>.Instance.CloseWindow("GuildSettingPopup");
    }
    #endregion

    void SetToggleA(GameObject btn)
    {
        // Each toggle ticks the "tik" child of its own button and clears the other two, so exactly
        // one of the three is shown.
        this.btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(true);

        this.btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(false);

        this.btn_needPower.transform.FindChild("tik").gameObject.SetActive(false);

        curEntryMode = TermsOfEntry.ReceiveAll;
    }

    void SetToggleB(GameObject btn)
    {
        this.btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(false);

        this.btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(true);

        this.btn_needPower.transform.FindChild("tik").gameObject.SetActive(false);

        curEntryMode = TermsOfEntry.ReceiveNone;
    }

    void SetToggleC(GameObject btn)
    {
        this.btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(false);

        this.btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(false);

        this.btn_needPower.transform.FindChild("tik").gameObject.SetActive(true);

        curEntryMode = TermsOfEntry.NeedPower;
    }
    void OnSaveSettingBtnClick(GameObject btn)
    {
        string newdes;
        TermsOfEntry newmode;
        int newPowerNeed;

        newdes = guildDesInput.label.text;
        
        newmode = this.curEntryMode;

        // For NeedPower, empty, non-numeric or out-of-range text is rejected before the word check
        // runs, and the window stays open. Other modes read such text as 0.
        if (!int.TryParse(guildPowerNeedInput.label.text, out newPowerNeed) && newmode == TermsOfEntry.NeedPower)
        {
            MessageHelper.ShowShortMessage(new string[]{"请输入有效的战力数值"});

            return;
        }

        // The description check runs only after the power text passes, so a failed save shows one
        // message at a time.
        if (Singleton<RandomNameManager>.Instance.IsNameContainForbiddenWord(newdes))//检测字符串非法
        {
            MessageHelper.ShowShortMessage(new string[]{"公会简介不能包含敏感字符哟"});
            
            return;
        }




        // Badge, rule, power and description are sent in one call, and the window closes straight
        // after it.
        Singleton<GuildDataManager>.Instance.ChangeGuildSetting(curBadgeID, newmode, newPowerNeed, newdes);

        Singleton<MMUIManager>.Instance.CloseWindow("GuildSettingPopup");
       
    }
    void OnChooseBadgeBtnClick(GameObject btn)
    {
        // The chosen badge is applied only when a "ChooseAnGuildIcon" message reaches EventHandler
        // while this window is active.
        Singleton<MMUIManager>.Instance.OpenWindow("ChooseGuildBadgePopup");
    }
    void RefreshUI()
    {
        // An ID outside 1 to 8 is still stored in curBadgeID but matches no case, so the sprite
        // stays as it was.
        this.curBadgeID = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID;
        
        switch (this.curBadgeID)
        {

            case 1:

                guildBadgeIcon.spriteName = "5.8_tb_1";

                break;

            case 2:

                guildBadgeIcon.spriteName = "5.8_tb_2";

                break;

            case 3:

                guildBadgeIcon.spriteName = "5.8_tb_3";

                break;

            case 4:

                guildBadgeIcon.spriteName = "5.8_tb_4";

                break;

            case 5:

                guildBadgeIcon.spriteName = "5.8_tb_5";

                break;

            case 6:

                guildBadgeIcon.spriteName = "5.8_tb_6";

                break;

            case 7:

                guildBadgeIcon.spriteName = "5.8_tb_7";

                break;

            case 8:

                guildBadgeIcon.spriteName = "5.8_tb_8";

                break;

        }

        nameLabel.text = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName;

        guildPowerNeedInput.label.text = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.EntryPowerNeeded.ToString();

        guildDesInput.label.text = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.GuildDes.ToString();

        // Calls the matching toggle, which sets both the ticks and curEntryMode. Any other value
        // leaves both as they were before. The toggles ignore the argument passed to them.
        switch (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.EntryTerm)
        {

            case TermsOfEntry.NeedPower:
                this.SetToggleC(base.gameObject);
                break;

            case TermsOfEntry.ReceiveAll:
                this.SetToggleA(base.gameObject);
                break;

            case TermsOfEntry.ReceiveNone:
                this.SetToggleB(base.gameObject);
                break;

            default: 
                break;

        }



    }

}
