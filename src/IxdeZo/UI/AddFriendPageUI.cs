/*
 * Friend-finding page that shows either the recommended players or a single search result in a
 * recycling scroll list, with each row drawn by FriendSendItem. The IsSearchFriend flag picks the
 * source: FindFriend sets it and asks FriendsManager to search, ChangeFriends clears it and asks
 * for new recommendations, and disabling the page clears it too. RefreshUI or RefreshFriends
 * rebuilds the row data from FriendsManager and hands it to the scroll view, which calls
 * OnInitFriendslData to bind each visible row. Awake must run LoadContent before wiring the
 * buttons, because the button fields are null until they are found.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using System;
using System.Collections.Generic;

namespace IxdeZo.UI
{
	public class AddFriendPageUI : BaseSecondPage
	{
		
		UILabel label_input;
		LoopScrollView content;
		GameObject btn_back;
		GameObject btn_change;
		GameObject btn_oneKey;
		GameObject btn_search;
		GameObject emptyPage;

		/// <summary>
		/// Public so other code can read or set the mode; when true, RefreshFriends shows only
		/// FriendsManager.SearchedFriend.
		/// </summary>
		[HideInInspector]
		public bool  IsSearchFriend = false;

		/// <summary>
		/// Cooldown flag for ChangeFriends; it stays true from a refresh request until the delayed
		/// action clears it.
		/// </summary>
		bool isDelay = false;

		public override void RefreshUI ()
		{
			// The content is always shown and the empty page hidden here, even when the list turns
			// out to be empty.
			content.gameObject.SetActive (true);
			RefreshFriends ();
			emptyPage.gameObject.SetActive (false);

		}

		void Awake ()
		{
			LoadContent ();
			UIEventListener.Get (this.btn_back).onClick = ClosePage;
			UIEventListener.Get (this.btn_search).onClick = FindFriend;
			UIEventListener.Get (this.btn_change).onClick = ChangeFriends;
			UIEventListener.Get (this.btn_oneKey).onClick = OneKeySend;
		}


		void OnDisable ()
		{
			// Reopening the page therefore starts in recommendation mode.
			IsSearchFriend = false;
		}

		void LoadContent ()
		{
			content = MMUIHelper.FindDeepChild<LoopScrollView> (this.gameObject, "content");
			btn_back = MMUIHelper.FindDeepChild (this.gameObject, "btn_back").gameObject;
			label_input = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_input");
			btn_search = MMUIHelper.FindDeepChild (this.gameObject, "btn_search").gameObject;
			btn_change = MMUIHelper.FindDeepChild (this.gameObject, "btn_change").gameObject;
			btn_oneKey = MMUIHelper.FindDeepChild (this.gameObject, "btn_oneKey").gameObject;
			emptyPage = MMUIHelper.FindDeepChild (this.gameObject, "emptyPage").gameObject;
		}

		public void RefreshFriends ()
		{
			List<LoopItemData> datas = new List<LoopItemData> ();
			List<FriendInfo> friendList = new List<FriendInfo> ();
			//if not search ,then show recommend list
			if (!IsSearchFriend) {
				friendList = FriendsManager.Instance.RecommendFriendList;
				// Sorts with RecommandFriendComparer, which reorders the list that the property
				// returns.
				friendList.Sort (new RecommandFriendComparer ());
			} else {
				// In search mode the list holds at most one entry; a null SearchedFriend leaves it
				// empty.
				friendList.Clear ();
				if (FriendsManager.Instance.SearchedFriend != null)
					friendList.Add (FriendsManager.Instance.SearchedFriend);
			}


			for (int i = 0; i < friendList.Count; i++) {
				BaseFriendsItem.FriendsData temp = new BaseFriendsItem.FriendsData (friendList [i]);
				datas.Add (temp);
			}
			// CommonInitOrReset receives the row data together with the callback that binds each
			// row widget.
			content.CommonInitOrReset (datas, OnInitFriendslData);
		}

		private void OnInitFriendslData (LoopItemObject friend, LoopItemData itemData)
		{
			BaseFriendsItem.FriendsData friendsData = itemData as BaseFriendsItem.FriendsData;
			FriendSendItem item = friend.widget.GetComponent<FriendSendItem> ();
			item.SetUIInfo (friendsData.thisFriendInfo);
		}

		private void ClosePage (GameObject btn)
		{
			MMUIManager.Instance.CloseWindow ("FriendsWindow");
			MMUIManager.Instance.OpenWindow ("CastleWindow");
		}

		public void FindFriend (GameObject btn)
		{
			IsSearchFriend = true;
			// Only starts the search; the list shows the result once RefreshFriends runs again.
			FriendsManager.Instance.SearchFriend (label_input.text);
			Debug.Log (base.name);
		}

		public void OneKeySend (GameObject btn)
		{
			// Sends requests for the whole recommended list in one call.
			FriendsManager.Instance.SendFriendRequest (FriendsManager.Instance.RecommendFriendList);
		}

		public void ChangeFriends (GameObject btn)
		{
			// Throttle: a second press before the delayed reset only shows a short message.
			// Example: press, then press again at once, and the second press shows the message;
			// once the delay given as 2 ends, a press sends a refresh again.
			if (!isDelay) {
				IsSearchFriend = false;
				FriendsManager.Instance.SendRefreshRecFriend ();
				isDelay = true;
				TimeHelper.StartDelayAction (delegate {
					isDelay = false;
				}, 2);
			} else {
				MessageHelper.ShowShortMessage ("请稍等一会儿！");
			}
				



		}

		public class RecommandFriendComparer : System.Collections.Generic.IComparer<FriendInfo>
		{
			/// <summary>
			/// Players not yet applied to come before applied ones, then lower Power first.
			/// Example: x.IsApply true and y false returns 1, so x sorts after y; if both are false
			/// with Power 500 and 800, x comes first.
			/// </summary>
			public int Compare (FriendInfo x, FriendInfo y)
			{
				if (x.IsApply && !y.IsApply)
					return 1;
				else if (!x.IsApply && y.IsApply)
					return -1;
				else
					return x.Power.CompareTo (y.Power);
			}

		}

	}
}
