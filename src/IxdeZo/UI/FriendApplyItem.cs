/*
 * Row for one incoming friend request: it draws the same widgets as BaseFriendsItem but from a
 * FriendRequestInfo, and adds agree and ignore buttons that forward the stored request to
 * FriendsManager. SetRequestInfo is its entry point. The inherited thisFriendInfo stays unset,
 * which is why RefreshUI is fully overridden instead of calling the base version.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class FriendApplyItem : BaseFriendsItem
	{
		GameObject btn_agree;
		GameObject btn_ignore;

		FriendRequestInfo thisFriendRequest;

		protected override void LoadContent ()
		{
			// The base runs first, so the shared widgets are found along with the two buttons.
			base.LoadContent ();
			btn_agree = MMUIHelper.FindDeepChild (this.gameObject, "btn_agree").gameObject;
			btn_ignore = MMUIHelper.FindDeepChild (this.gameObject, "btn_ignore").gameObject;

		}

		protected override void Awake ()
		{
			// base.Awake calls the overridden LoadContent, so btn_agree and btn_ignore are set
			// before they are wired below.
			base.Awake ();
			UIEventListener.Get (this.btn_agree).onClick = AgreeFriend;
			UIEventListener.Get (this.btn_ignore).onClick = IgnoreFriend;

			//app ui event binding
			if (gameObject.GetComponent<UIButton> () != null) {
				// The whole row opens the request's info only when the row object has a UIButton.
				UIEventListener.Get(this.gameObject).onClick = delegate(GameObject go) {
					FriendsManager.Instance.ShowSimpleInfo(thisFriendRequest);
				};
			}
		}

		public override void RefreshUI ()
		{
			HeroName.GetComponent<HeroNameUI> ().RefreshName (thisFriendRequest.Name, thisFriendRequest.RebornLevel, thisFriendRequest.CardType, thisFriendRequest.CurLevel);
			label_heroType.text = MMUIHelper.BuildString (Localization.Get ("occupation"), ":", HeroUIUtil.GetHeroTypeDes (thisFriendRequest.HType, thisFriendRequest.UpgradeLevel + thisFriendRequest.RebornLevel));
			label_power.text = MMUIHelper.BuildString (Localization.Get ("heroPower"), ":", thisFriendRequest.Power);
			headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName (thisFriendRequest.HType);
			headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName (thisFriendRequest.FrameId);
			// Unlike the base row, the last-login label gets the bare time string with no prefix.
			label_lastLogin.text = TimeViewHelper.GetTimeString (thisFriendRequest.OfflineTime);
			label_privilege.text = "VIP" + thisFriendRequest.Privilege.ToString ();
			privilege.SetActive (thisFriendRequest.Privilege > 0);
		}

		public void SetRequestInfo (FriendRequestInfo request)
		{
			thisFriendRequest = request;
			RefreshUI ();
		}

		public class FriendsRequestData : LoopItemData
		{
			public FriendsRequestData (FriendRequestInfo request)
			{
				thisRequest = request;
				
			}

			public FriendsRequestData ()
			{
				
			}
			
			public FriendRequestInfo thisRequest;
		}

		public void AgreeFriend (GameObject btn)
		{
			// Both handlers use the request stored by the most recent SetRequestInfo call.
			FriendsManager.Instance.PassFriendRequest (thisFriendRequest);
		}

		public void IgnoreFriend (GameObject btn)
		{
			FriendsManager.Instance.IgnoreFriendRequest (thisFriendRequest);
		}
	}
}
