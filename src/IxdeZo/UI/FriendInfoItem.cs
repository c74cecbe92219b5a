/*
 * Row for an existing friend: it extends the base row with likability, coin send and receive
 * buttons, and a delete toggle used in delete mode. FriendListPageUI creates it through
 * NormalFriendData and calls SetHeroInfo with the friend, whether delete mode is on, and a
 * callback. Selection for deletion is kept in the static FriendListPageUI.tempDeleteList, so a
 * recycled row redraws its selected state from that list and not from its own fields. Pressing the
 * delete toggle updates the list and runs the callback, letting the page show or hide its confirm
 * button.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using System;
using System.Collections.Generic;

namespace IxdeZo.UI
{
	public class FriendInfoItem : BaseFriendsItem
	{
		GameObject btn_get;
		GameObject btn_send;
		GameObject btn_haveSend;
		GameObject btn_haveGet;
		GameObject btn_delete;
		GameObject icon1;
		GameObject icon2;
		UILabel label_likability;

		/// <summary>
		/// Run after every delete toggle; FriendListPageUI passes a delegate that calls
		/// RefreshButton.
		/// </summary>
		public Action SelectDeleteCallBack;
		/// <summary>
		/// isDeleting comes from SetHeroInfo; isSelectDelete mirrors whether the friend is in
		/// tempDeleteList.
		/// </summary>
		bool isDeleting = false;
		bool isSelectDelete = false;

		protected override void Awake ()
		{
			base.Awake ();
			if (gameObject.GetComponent<UIButton> () != null) {
				UIEventListener.Get(this.gameObject).onClick = delegate(GameObject go) {
					FriendsManager.Instance.ShowSimpleInfo(thisFriendInfo);
				};
			}
		}

		protected override void LoadContent ()
		{
			base.LoadContent ();
			btn_get = MMUIHelper.FindDeepChild (this.gameObject, "btn_get").gameObject;
			btn_send = MMUIHelper.FindDeepChild (this.gameObject, "btn_send").gameObject;
			btn_haveSend = MMUIHelper.FindDeepChild (this.gameObject, "btn_haveSend").gameObject;
			btn_haveGet = MMUIHelper.FindDeepChild (this.gameObject, "btn_haveGet").gameObject;
			btn_delete = MMUIHelper.FindDeepChild (this.gameObject, "btn_delete").gameObject;
			label_likability = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_likability");
			icon1 = MMUIHelper.FindDeepChild (this.gameObject, "icon1").gameObject;
			icon2 = MMUIHelper.FindDeepChild (this.gameObject, "icon2").gameObject;

			// The buttons are wired here and not in Awake because their fields are only found
			// here.
			UIEventListener.Get (this.btn_delete).onClick = SelectDelete;
			UIEventListener.Get (this.btn_send).onClick = SendFriendCoin;
			UIEventListener.Get (this.btn_get).onClick = GetFriendCoin;
		}

		public void SetHeroInfo (FriendInfo friend, bool isdeleting, Action action)
		{
			thisFriendInfo = friend;
			isDeleting = isdeleting;
			SelectDeleteCallBack = action;
			RefreshUI ();
		}

		public override void RefreshUI ()
		{
			base.RefreshUI ();
			label_likability.text = "亲密度:" + thisFriendInfo.Likability.ToString ();
			label_privilege.text = "VIP" + thisFriendInfo.Privilege.ToString ();
			// The selection state is rebuilt from the shared list, because the scroll view reuses
			// row objects for other friends.
			if (FriendListPageUI.tempDeleteList.Contains (thisFriendInfo)) {
				btn_delete.GetComponent<UISprite> ().spriteName = "5.4_2_2";
				btn_delete.GetComponent<UIButton> ().normalSprite = "5.4_2_2";
				isSelectDelete = true;

			} else {
				btn_delete.GetComponent<UISprite> ().spriteName = "5.4_2_1";
				btn_delete.GetComponent<UIButton> ().normalSprite = "5.4_2_1";
				isSelectDelete = false;
			}

			// Delete mode hides every coin button and shows only the toggle. Normal mode hides the
			// toggle, shows the get or already-got button according to ReceiveState, and shows
			// send or already-sent according to IsSendToday; NotAvailable shows neither get
			// button.
			if (isDeleting) {
				btn_delete.gameObject.SetActive (true);
				btn_get.SetActive (false);
				btn_send.SetActive (false);
				btn_haveSend.SetActive (false);
				btn_haveGet.SetActive (false);
			} else {
				btn_delete.SetActive (false);
				btn_get.SetActive (thisFriendInfo.ReceiveState == ReceiveState.Available);
				btn_haveGet.SetActive (thisFriendInfo.ReceiveState == ReceiveState.Received);
				btn_send.SetActive (!thisFriendInfo.IsSendToday);
				btn_haveSend.SetActive (thisFriendInfo.IsSendToday);
			}

		}

		public class NormalFriendData : FriendsData
		{
			public NormalFriendData (FriendInfo friend)
			{
				thisFriendInfo = friend;
				
			}

			/// <summary>
			/// Hides the base field with new, and the constructor fills only this one, so the data
			/// must be read as NormalFriendData, as FriendListPageUI does.
			/// </summary>
			public new FriendInfo thisFriendInfo;

			public bool  IsDeleting;

		}

		public void SelectDelete (GameObject btn)
		{
			// Flips the selection: the sprite, the flag and the list membership change together,
			// so RefreshUI's Contains check agrees with what is shown.
			if (isSelectDelete) {
				btn_delete.GetComponent<UISprite> ().spriteName = "5.4_2_1";
				btn_delete.GetComponent<UIButton> ().normalSprite = "5.4_2_1";
				isSelectDelete = false;
				FriendListPageUI.tempDeleteList.Remove (thisFriendInfo);
			} else {
				btn_delete.GetComponent<UISprite> ().spriteName = "5.4_2_2";
				btn_delete.GetComponent<UIButton> ().normalSprite = "5.4_2_2";
				isSelectDelete = true;
				FriendListPageUI.tempDeleteList.Add (thisFriendInfo);
			}
			// The callback may be null when the row was set up without one.
			if (SelectDeleteCallBack != null)
				SelectDeleteCallBack ();

		}

		public void GetFriendCoin (GameObject btn)
		{
			FriendsManager.Instance.ReceiveFriendCoin (thisFriendInfo);
		}

		public void SendFriendCoin (GameObject btn)
		{
			FriendsManager.Instance.SendFriendCoin (thisFriendInfo);
		}


	}
}
