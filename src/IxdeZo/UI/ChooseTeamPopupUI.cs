/*
 * Popup that shows the local player's hero card, the teammate slot and the chosen secret area's
 * name, unlock level and layer progress, and starts that area when the go button is pressed.
 * OnWindowOpen stores the TeamSecretInfo passed under "SecretInfo" and calls RefreshUI, so
 * RefreshUI needs thisSecretInfo to be set first. While the window is active, a "selectTeamMate"
 * message on the "Data" channel redraws it, so a teammate picked in the TeamPlayerPopup appears
 * here. The click handlers in OnInitialize use objects that LoadContent looks up, so LoadContent
 * has to have run first.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class ChooseTeamPopupUI : MMUIBaseWindow
    {
        #region Field Definations

        private GameObject myItem;
        private GameObject myTeamMateItem;
        private GameObject emptyTeammate;
        private UILabel label_secretName;
        private UILabel label_unlockLevel;
        private UILabel label_currentLayer;
        private GameObject btn_close;
        private GameObject btn_go;

        /// <summary>
        /// The area shown and started by this popup. If a later open passes a hash with no
        /// "SecretInfo" entry, the previous value is kept.
        /// </summary>
        public TeamSecretInfo thisSecretInfo;


        #endregion

        #region Custom Functions

        /// <summary>
        /// Subscribes EventHandler to the given message channel. OnDestroy removes the "Data"
        /// subscription only.
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the window is hidden are dropped; OnWindowOpen redraws on
            // every open anyway.
            if (!gameObject.activeSelf)
            {
                return;
            }
            if (key == "selectTeamMate")
            {
                RefreshUI();
            }

        }

        #endregion Custom Functions


        public override void LoadContent()
        {
            myItem = MMUIHelper.FindDeepChild(gameObject, "myItem").gameObject;
            myTeamMateItem = MMUIHelper.FindDeepChild(gameObject, "myTeamMateItem").gameObject;
            emptyTeammate = MMUIHelper.FindDeepChild(gameObject, "emptyTeammate").gameObject;
            label_secretName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_secretName");
            label_unlockLevel = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_unlockLevel");
            label_currentLayer = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_currentLayer");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");

            UIEventListener.Get(btn_close).onClick = (go) =>
            {
                MMUIManager.Instance.CloseWindow("ChooseSecretPopup");
            };

            UIEventListener.Get(emptyTeammate).onClick = (go) =>
            {
                MMUIManager.Instance.OpenWindow("TeamPlayerPopup");
            };

            UIEventListener.Get(btn_go).onClick = GoSecret;

        }

        /// <summary>
        /// Removes only the "Data" listener that OnInitialize added.
        /// </summary>
        public override void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }


        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            if (hash.Contains("SecretInfo"))
            {
                thisSecretInfo = hash["SecretInfo"] as TeamSecretInfo;
            }

            RefreshUI();
        }


        public void RefreshUI()
        {
            // Builds a FriendInfo for the local player from the current hero and manager state,
            // stamped with the current time, so the player's own card uses the same MyTeamItemUI
            // as the teammate card.
            FriendInfo myFriendInfo = new FriendInfo(User.Me.CurHero.HeroUUID, User.Me.CurHero.UserHeroName, User.Me.CurHero.HeroType, (int)User.Me.CurHero.TotalPower, (int)User.Me.CurHero.CurLevel,
                         DateTime.Now, (int)MonthCardManager.Instance.CurrentUserType - 1, (int)PrivilegeManager.Instance.UserPrivilege,(int)UpgradeManager.Instance.currentLevel);
            myItem.GetComponent<MyTeamItemUI>().SetThisFriendInfo(myFriendInfo);

            // A teammate with zero power counts as no teammate, so the clickable empty slot is
            // shown instead of the teammate card.
            if (SecretStageManager.Instance.MyTeammate == null || SecretStageManager.Instance.MyTeammate.Power == 0)
            {
                emptyTeammate.SetActive(true);
                myTeamMateItem.SetActive(false);
            }
            else
            {
                emptyTeammate.SetActive(false);
                myTeamMateItem.SetActive(true);
                myTeamMateItem.GetComponent<MyTeamItemUI>().SetThisFriendInfo(SecretStageManager.Instance.MyTeammate);
            }

            label_secretName.text = thisSecretInfo.SecretTitle;
            // Example: OpenLevel 30 shows "30级", and CurrentLayer 2 of TotalLayer 5 shows "2/5".
            label_unlockLevel.text = thisSecretInfo.OpenLevel.ToString() + "级";
            label_currentLayer.text =  thisSecretInfo.CurrentLayer.ToString() + "/" + thisSecretInfo.TotalLayer.ToString();
        }

        public void GoSecret(GameObject btn)
        {
            // Hands the displayed area to SecretStageManager. This window does not close itself
            // here.
            SecretStageManager.Instance.StartSecret(thisSecretInfo);
        }

        




    }
}
