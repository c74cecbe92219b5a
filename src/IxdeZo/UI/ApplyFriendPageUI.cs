/*
 * Friend-request page that lists incoming requests from FriendsManager.FriendRequestList in a
 * recycling scroll list, one FriendApplyItem per request, or shows an empty page when there are
 * none. RefreshUI chooses which of the two to show and always writes the request count.
 * RefreshFriends wraps each request in FriendsRequestData, and OnInitFriendslData binds a row when
 * the scroll view asks for it.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections.Generic;

namespace IxdeZo.UI
{
	public class ApplyFriendPageUI : BaseSecondPage
	{
		LoopScrollView content;
		UILabel label_totalApplyNum;
		GameObject btn_back;
		GameObject emptyPage;

		public override void RefreshUI ()
		{
			// The list is only rebuilt when it has entries; with zero requests the old rows stay
			// hidden behind the empty page.
			if (FriendsManager.Instance.FriendRequestList.Count > 0) {
				content.gameObject.SetActive (true);
				RefreshFriends ();
				emptyPage.gameObject.SetActive (false);
			} else {
				emptyPage.gameObject.SetActive (true);
				content.gameObject.SetActive (false);
			}
			// The count label is set in both branches, so it reads 0 on the empty page.
			label_totalApplyNum.text = FriendsManager.Instance.FriendRequestList.Count.ToString ();

		}

		void Awake ()
		{
			LoadContent ();
			UIEventListener.Get (this.btn_back).onClick = ClosePage;
		}

		void LoadContent ()
		{
			label_totalApplyNum = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_totalApplyNum");
			content = MMUIHelper.FindDeepChild<LoopScrollView> (this.gameObject, "content");
			btn_back = MMUIHelper.FindDeepChild (this.gameObject, "btn_back").gameObject;
			emptyPage = MMUIHelper.FindDeepChild (this.gameObject, "emptyPage").gameObject;
		}
		// Update is called once per frame
		void Update ()
		{
		
		}

		private void ClosePage (GameObject btn)
		{
			MMUIManager.Instance.CloseWindow ("FriendsWindow");
			MMUIManager.Instance.OpenWindow ("CastleWindow");
		}

		public void RefreshFriends ()
		{
			List<LoopItemData> datas = new List<LoopItemData> ();
			List<FriendRequestInfo> friendRequestList = new List<FriendRequestInfo> ();
			friendRequestList = FriendsManager.Instance.FriendRequestList;
			for (int i = 0; i < friendRequestList.Count; i++) {
				FriendApplyItem.FriendsRequestData temp = new FriendApplyItem.FriendsRequestData (friendRequestList [i]);
				datas.Add (temp);
			}
			// Each row's data is wrapped so that OnInitFriendslData can cast it back to
			// FriendsRequestData.
			content.CommonInitOrReset (datas, OnInitFriendslData);
		}

		private void OnInitFriendslData (LoopItemObject friend, LoopItemData itemData)
		{
			FriendApplyItem.FriendsRequestData friendsData = itemData as FriendApplyItem.FriendsRequestData;
			// Assumes every row widget carries a FriendApplyItem; SetRequestInfo stores the
			// request and redraws the row.
			FriendApplyItem item = friend.widget.GetComponent<FriendApplyItem> ();
			item.SetRequestInfo (friendsData.thisRequest);
		}
	}
}
