/*
 * Popup that shows another player's card and lets the local player send that player a friend
 * request. OnWindowOpen takes the FriendInfo passed under "friend" and converts it into a
 * PvpSimpleInfo so the shared PlayerInfoItem can display it. Apply sends the request for that same
 * FriendInfo and then closes the window.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class FriendApplyPopup : MMUIBaseWindow
    {
        #region Field Definations

        private PlayerInfoItem playerInfo;

        private GameObject btn_close;
        private GameObject btn_apply;

        /// <summary>
        /// Kept between opens, so if a later hash lacks "friend", the previous player is shown
        /// again.
        /// </summary>
        private FriendInfo thisFriend;

        #endregion

        #region Custom Functions

        #endregion Custom Functions




        public override void LoadContent()
        {
            playerInfo = MMUIHelper.FindDeepChild<PlayerInfoItem>(gameObject, "playerInfo");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_apply = MMUIHelper.FindDeepChild(gameObject, "btn_apply").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_apply).onClick = Apply;
            UIEventListener.Get(btn_close).onClick = ClosePage;

        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            if (hash.Contains("friend"))
            {
                thisFriend = hash["friend"] as FriendInfo;
            }

            // PvpSimpleInfo takes values that FriendInfo does not supply; those positions are
            // filled with 0.
            PvpSimpleInfo thisSimpleInfo = new PvpSimpleInfo(thisFriend.UUID, thisFriend.Power, thisFriend.Name, thisFriend.HType, thisFriend.CurLevel, 0, thisFriend.CardType, thisFriend.Privilege,thisFriend.UpgradeLevel,0,0);
            playerInfo.SetHeroInfo(thisSimpleInfo, string.Empty);
        }


        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("FriendApplyPopup");
        }

        public void Apply(GameObject btn)
        {
            FriendsManager.Instance.SendFriendRequest(thisFriend);
            MMUIManager.Instance.CloseWindow("FriendApplyPopup");
        }
    }
}
