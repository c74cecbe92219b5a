/*
 * Shows a popup grid of eight guild badge icons; clicking one sends its sprite name on the "Data"
 * channel and closes the window. itemParent and closeBtn are set only in LoadContent, so it has to
 * run before OnInitialize. OnInitialize creates the icons, gives each an id from 1 to 8 through
 * ChooseGuildIconButton.InitIcon, and wires the click handlers. OnDestroy removes the "Data"
 * listener that OnInitialize added.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.UI;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections.Generic;

public class ChooseGuildBadgePopup : MMUIBaseWindow {

    /// <summary>
    /// The prefab needs a ChooseGuildIconButton, read in OnInitialize, and a UISprite, read in
    /// ChooseAnIcon.
    /// </summary>
    public  GameObject iconPrefeb;
    GameObject scrollView;
    GameObject itemParent;
    GameObject closeBtn;
    
    /// <summary>
    /// Cleared at the start of OnInitialize and then filled with the eight icons created there.
    /// </summary>
    List<GameObject> iconList = new List<GameObject>();

    #region implement MMUIBaseWindow
    
    public override void OnInitialize()
    {
        base.OnInitialize();
        Register("Data");

        iconList.Clear();

        for(int i = 0;i < 8;i++)
        {
            GameObject singleIcon = (GameObject)GameObject.Instantiate(iconPrefeb);
            singleIcon.transform.parent = itemParent.transform;
            singleIcon.transform.localScale = new Vector3(1, 1, 1);
            // Four columns 121 apart starting at x -190, and two rows 147 apart starting at y 79;
            // for example, i = 5 gives column 1, row 1, at (-69, -68).
            singleIcon.transform.localPosition = new Vector3(-190 + 121 * (i % 4), 79 - 147 * (i / 4), 0);

            // Ids start at 1 to match the cases in InitIcon.
            singleIcon.GetComponent<ChooseGuildIconButton>().InitIcon(i + 1);
            iconList.Add(singleIcon);

        }
        foreach (GameObject icon in iconList)
        {
            UIEventListener.Get(icon).onClick = ChooseAnIcon;
        }


        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;

    }
    public override void OnDestroy()
    {
        Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        base.OnDestroy();
    }
    public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
    {
        base.OnWindowOpen(hash, windowInfoData);



    }

    public override void LoadContent()
    {
        scrollView = MMUIHelper.FindDeepChild(this.gameObject, "Scroll View").gameObject;
        itemParent = MMUIHelper.FindDeepChild(this.gameObject, "itemParent").gameObject;
        closeBtn = MMUIHelper.FindDeepChild(this.gameObject, "btn_close").gameObject;
    }

    #endregion

    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }
    public void Obsolete()
    {

    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (gameObject.activeSelf)
        {

        }
    }

    private void ChooseAnIcon(GameObject button)
    {
        // Sends the sprite name that InitIcon set on the clicked icon, keyed "ChooseAnGuildIcon",
        // and then closes the popup.
        MessageManager.Instance.CastEvent("Data", 1,button.GetComponent<UISprite>().spriteName, "ChooseAnGuildIcon");
        MMUIManager.Instance.CloseWindow("ChooseGuildBadgePopup");
    }

    private void OnCloseBtnClick(GameObject button)
    {
        MMUIManager.Instance.CloseWindow("ChooseGuildBadgePopup");
    }
}
