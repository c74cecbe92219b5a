/*
 * Popup that shows one mail: title, body, date, sender and a row of reward icons, with close and
 * receive buttons. Each time the window opens it reads MailBoxManager's BeingReadingMail and
 * rebuilds everything. Reward icons are instantiated from one of six prefabs chosen by reward type
 * and parented under ItemParent. They are kept in MailItemObjectList so that the next refresh
 * destroys them. Receiving skips mail already marked received; otherwise it asks MailBoxManager to
 * receive the mail and closes the popup.
 */
namespace IxdeZo.UI
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class OpenMailUI : FensaVel.UI.MMUIBaseWindow
    {
        #region 外部游戏物件

        public GameObject MailItemC;
        public GameObject MailItemE;
        public GameObject MailItemG;
        public GameObject MailItemI;
        public GameObject MailItemP;
        public GameObject MailItemJ;

        #endregion

        #region 变数

        private GameObject TitleLabel;
        private GameObject MainTextLabel;
        private GameObject DateLabel;
        private GameObject SenderNameLabel;
        private GameObject RecieveButton;
        private GameObject CloseButton;
        private GameObject ItemParent;
        /// <summary>
        /// Set by RefreshOpenMailWindowUI and read by the receive handler, so it holds the mail
        /// currently on screen.
        /// </summary>
        public Data.MailData CurrentMailData;
        /// <summary>
        /// Holds only the icons created by the last refresh; the next refresh destroys and clears
        /// them.
        /// </summary>
        private List<GameObject> MailItemObjectList = new List<GameObject>();

        #endregion

        #region MessageManager

        public void Register(string type)
        {
            Singleton<Data.MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
        }
        #endregion

        /// <summary>
        /// Child names and field names differ in places: "MainLabel" fills MainTextLabel,
        /// "ReceiveButton" fills RecieveButton and "SenderLabel" fills SenderNameLabel.
        /// </summary>
        public override void LoadContent()
        {
            this.TitleLabel = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "TitleLabel").gameObject;
            this.DateLabel = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "DateLabel").gameObject;
            this.MainTextLabel = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "MainLabel").gameObject;
            this.RecieveButton = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "ReceiveButton").gameObject;
            this.CloseButton = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "CloseButton").gameObject;
            this.SenderNameLabel = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "SenderLabel").gameObject;
            this.ItemParent = FensaVel.UI.MMUIHelper.FindDeepChild(this.gameObject, "ItemParent").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.CloseButton).onClick = this.OnCloseButtonClick;
            UIEventListener.Get(this.RecieveButton).onClick = this.OnRecieveButtonClick;
        }

        private void OnCloseButtonClick(GameObject button)
        {
            // Closes by the window name "OpenMailPopup", the name this popup is registered under
            // with the UI manager.
            Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("OpenMailPopup");
        }

        private void OnRecieveButtonClick(GameObject button)
        {
            // Mail already received is left alone and the popup stays open.
            if (this.CurrentMailData.IsReceived)
            {
                return;
            }

            // The popup closes in the same click, right after the receive call, without waiting
            // for any result.
            Singleton<Data.MailBoxManager>.Instance.TryReceiveAMail(this.CurrentMailData);
            Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("OpenMailPopup");
        }

        public override void OnWindowOpen(Hashtable hash, FensaVel.UI.MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The open hash is not used. The caller must set BeingReadingMail before opening, or
            // the previous or a null mail is shown.
            this.RefreshOpenMailWindowUI(Singleton<Data.MailBoxManager>.Instance.BeingReadingMail);
        }

        public void RefreshOpenMailWindowUI(Data.MailData thisMail)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old icons are gone
            // before the next frame draws. The list is cleared now so it holds only the new icons.
            for (var i = 0; i < this.MailItemObjectList.Count; i++)
            {
                Destroy(this.MailItemObjectList[i]);
            }

            this.MailItemObjectList.Clear();

            this.CurrentMailData = thisMail;
            this.TitleLabel.GetComponent<UILabel>().text = thisMail.MailTitle;
            this.MainTextLabel.GetComponent<UILabel>().text = thisMail.MailText;
            this.DateLabel.GetComponent<UILabel>().text = thisMail.SendTime;
            this.SenderNameLabel.GetComponent<UILabel>().text = thisMail.SenderName;
            // Icons are laid out by index in the reward list: x = -196 + 111 * i, at y -69.
            // Example: the fourth reward (i 3) sits at x 137. A reward type that matches no branch
            // creates no icon, but it still uses up its slot.
            for (var i = 0; i < thisMail.RewardInMailList.Count; i++)
            {
                var tempType = thisMail.RewardInMailList[i].RewardType;
                // These five currency-like types share the C prefab.
                if (tempType == Data.CommonRewardType.Gold
                    || tempType == Data.CommonRewardType.Diamond
                    || tempType == Data.CommonRewardType.Melten
                    || tempType == Data.CommonRewardType.Honour
                    || tempType == Data.CommonRewardType.CourageEssence)
                {
                    // Setting transform.parent keeps the world transform, so the local position
                    // and scale are set explicitly afterwards.
                    var tempMailItemObject = Instantiate(this.MailItemC) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    // Every icon gets the same depth value of 5, whatever its type.
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
                else if (tempType == Data.CommonRewardType.Genius || tempType == Data.CommonRewardType.GeniusFrag)
                {
                    // Same steps as the currency branch; only the prefab differs (G for talent and
                    // talent fragments).
                    var tempMailItemObject = Instantiate(this.MailItemG) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
                else if (tempType == Data.CommonRewardType.Equip || tempType == Data.CommonRewardType.Fashion)
                {
                    // Equipment and fashion rewards use the E prefab; the placement and setup
                    // steps are the same.
                    var tempMailItemObject = Instantiate(this.MailItemE) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
                else if (tempType == Data.CommonRewardType.Item)
                {
                    var tempMailItemObject = Instantiate(this.MailItemI) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
                else if (tempType == Data.CommonRewardType.Pet || tempType == Data.CommonRewardType.PetFrag)
                {
                    // Pets and pet fragments use the P prefab.
                    var tempMailItemObject = Instantiate(this.MailItemP) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
                else if (tempType == Data.CommonRewardType.Jewel)
                {
                    // Jewels use the J prefab; each branch adds its icon to MailItemObjectList for
                    // cleanup.
                    var tempMailItemObject = Instantiate(this.MailItemJ) as GameObject;
                    tempMailItemObject.transform.parent = this.ItemParent.transform;
                    tempMailItemObject.transform.localPosition = new Vector3(-196 + 111 * i, -69, 0);
                    tempMailItemObject.transform.localScale = new Vector3(1, 1, 1);
                    var tempMailItemUI = tempMailItemObject.GetComponent<MailItemUI>();
                    tempMailItemUI.InitialMailItem(thisMail.RewardInMailList[i]);
                    tempMailItemUI.UpdateDepth(5);
                    this.MailItemObjectList.Add(tempMailItemObject);
                }
            }
        }
    }
}
