/*
 * Friends page that shows the friend count against the limit, the friend coins still receivable,
 * and the sorted friend list, and that switches between a normal mode and a delete mode. RefreshUI
 * resets to normal mode, clears the static tempDeleteList and redraws. ChangeDelete and QuitDelete
 * swap the buttons, set isDeleting and redraw the list when it is shown. In delete mode, rows add
 * or remove themselves in tempDeleteList and call RefreshButton, which shows the confirm button
 * only while something is selected. SureDelete passes the list to FriendsManager and returns to
 * normal mode.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using System;
using System.Collections.Generic;

namespace IxdeZo.UI
{
	public class FriendListPageUI : BaseSecondPage
	{
		LoopScrollView content;
		GameObject btn_delete;
		GameObject btn_back;
		GameObject btn_oneKey;
		GameObject btn_quit;
		GameObject btn_sureDelete;
		UILabel label_friendsNum;
		UILabel label_friendcoinNum;
		GameObject emptyPage;

		bool isDeleting = false;
		/// <summary>
		/// Static so that FriendInfoItem rows can read and change the selection; only RefreshUI and
		/// ChangeDelete clear it.
		/// </summary>
		public static List<FriendInfo> tempDeleteList = new List<FriendInfo> ();

		public override void RefreshUI ()
		{
			//initialliza state
			isDeleting = false;
			tempDeleteList.Clear ();
			// Receivable coins equal the remaining receive count times the coins per send, each
			// cast to int. Example: 3 left at 10 each gives 30.
			label_friendcoinNum.text =( (int)DailyDataManager.Instance.LeftFriCoinReceiveTime*(int)CommonData.Instance.SendFriendCoinNumOnce).ToString ("0");
			// Shown as count/limit, for example 12/50.
			label_friendsNum.text = FriendsManager.Instance.FriendsList.Count.ToString () + "/" + UniData.Instance.FriendLimit;
			if (FriendsManager.Instance.FriendsList.Count > 0) {
				content.gameObject.SetActive (true);
				RefreshFriends ();
				emptyPage.gameObject.SetActive (false);
			} else {
				emptyPage.gameObject.SetActive (true);
				content.gameObject.SetActive (false);
			}
			// Restores the normal-mode buttons, and redraws the list again when the content is
			// active.
			QuitDelete (base.gameObject);
		}

		void Awake ()
		{
			LoadContent ();
			UIEventListener.Get (this.btn_delete).onClick = ChangeDelete;
			UIEventListener.Get (this.btn_quit).onClick = QuitDelete;
			UIEventListener.Get (this.btn_back).onClick = ClosePage;
			UIEventListener.Get (this.btn_sureDelete).onClick = SureDelete;
			UIEventListener.Get (this.btn_oneKey).onClick = OneKeyGet;
			
		}


		void LoadContent ()
		{
			content = MMUIHelper.FindDeepChild<LoopScrollView> (this.gameObject, "content");
			btn_delete = MMUIHelper.FindDeepChild (this.gameObject, "btn_delete").gameObject;
			btn_back = MMUIHelper.FindDeepChild (this.gameObject, "btn_back").gameObject;
			btn_oneKey = MMUIHelper.FindDeepChild (this.gameObject, "btn_oneKey").gameObject;
			btn_quit = MMUIHelper.FindDeepChild (this.gameObject, "btn_quit").gameObject;
			btn_sureDelete = MMUIHelper.FindDeepChild (this.gameObject, "btn_sureDelete").gameObject;
			label_friendsNum = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_friendsNum");
			label_friendcoinNum = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_friendcoinNum");
			emptyPage = MMUIHelper.FindDeepChild (this.gameObject, "emptyPage").gameObject;
		}

		public void RefreshFriends ()
		{
			List<LoopItemData> datas = new List<LoopItemData> ();
			List<FriendInfo> friendList = new List<FriendInfo> ();
			friendList = FriendsManager.Instance.FriendsList;
			// Sorted with FriendComparer, which reorders the list that the property returns.
			friendList.Sort (new BaseFriendsItem.FriendComparer ());
			for (int i = 0; i < friendList.Count; i++) {
				FriendInfoItem.NormalFriendData temp = new FriendInfoItem.NormalFriendData (friendList [i]);
				// Every row carries the page's current mode, so changing modes needs a rebuild.
				temp.IsDeleting = isDeleting;
				datas.Add (temp);
			}
			content.CommonInitOrReset (datas, OnInitFriendslData);
		}

		private void OnInitFriendslData (LoopItemObject friend, LoopItemData itemData)
		{
			FriendInfoItem.NormalFriendData friendsData = itemData as FriendInfoItem.NormalFriendData;
			FriendInfoItem item = friend.widget.GetComponent<FriendInfoItem> ();
			// The callback lets a row's delete toggle update the confirm button.
			item.SetHeroInfo (friendsData.thisFriendInfo, friendsData.IsDeleting, delegate {
				RefreshButton ();
			});
		}

		public void RefreshButton ()
		{
			btn_sureDelete.gameObject.SetActive (tempDeleteList.Count > 0 ? true : false);
		}


		public void SureDelete (GameObject btn)
		{
			// Deletes the selected friends; QuitDelete then leaves delete mode but does not clear
			// tempDeleteList.
			FriendsManager.Instance.DeleteFriend (tempDeleteList);
			QuitDelete (btn);
		}

		public void OneKeyGet (GameObject btn)
		{
			
		}
		//close friends page
		private void ClosePage (GameObject btn)
		{
			MMUIManager.Instance.CloseWindow ("FriendsWindow");
			MMUIManager.Instance.OpenWindow ("CastleWindow");
		}

		//changge friendlist state
		public void ChangeDelete (GameObject btn)
		{
			//init delete list
			tempDeleteList.Clear ();
			// Delete mode hides the back, one-key, delete and confirm buttons; confirm reappears
			// through RefreshButton once a row is selected.
			btn_back.SetActive (false);
			btn_oneKey.SetActive (false);
			btn_delete.SetActive (false);
			btn_sureDelete.SetActive (false);
			btn_quit.SetActive (true);
			isDeleting = true;
			// Skipped when the empty page is shown, since no rows exist.
			if (content.gameObject.activeSelf) {
				RefreshFriends ();
			}
		}

		public void QuitDelete (GameObject btn)
		{
			btn_back.SetActive (true);
			// The one-key button stays hidden in normal mode as well.
			btn_oneKey.SetActive (false);
			btn_delete.SetActive (true);
			btn_sureDelete.SetActive (false);
			btn_quit.SetActive (false);
			isDeleting = false;
			if (content.gameObject.activeSelf) {
				RefreshFriends ();
			}
		}
	}
}
