/*
 * Shared row view for friend lists: it finds the common widgets (name, job, power, last login,
 * head icon and frame, VIP badge) and draws them from a FriendInfo. Subclasses extend LoadContent
 * to find their own buttons, and because Awake calls the virtual LoadContent, a subclass override
 * runs inside base.Awake. SetUIInfo stores the friend and calls the virtual RefreshUI. The nested
 * FriendsData carries a FriendInfo into the scroll view, and FriendComparer orders the main friend
 * list.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using System;
using System.Collections.Generic;

namespace IxdeZo.UI
{
	public class BaseFriendsItem : MonoBehaviour
	{
		protected GameObject HeroName;
		protected UILabel label_heroType;
		protected UILabel label_power;
		protected UILabel label_lastLogin;
		protected UISprite headIcon;
		protected UISprite headFrame;
		protected UILabel label_privilege;
		protected GameObject privilege;
		/// <summary>
		/// Set by SetUIInfo or by a subclass; RefreshUI dereferences it, so it must be non-null
		/// before a redraw.
		/// </summary>
		protected	FriendInfo thisFriendInfo;

		void Start ()
		{
			
		}

		protected virtual void LoadContent ()
		{
			HeroName = MMUIHelper.FindDeepChild (this.gameObject, "HeroName").gameObject;
			label_heroType = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_heroType");
			label_power = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_power");
			label_lastLogin = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_lastLogin");
			headIcon = MMUIHelper.FindDeepChild<UISprite> (gameObject, "headIcon");
			headFrame = MMUIHelper.FindDeepChild<UISprite> (gameObject, "headFrame");
			privilege = MMUIHelper.FindDeepChild (this.gameObject, "privilege").gameObject;
			label_privilege = MMUIHelper.FindDeepChild<UILabel> (gameObject, "label_privilege");
		}

		protected virtual void Awake ()
		{
			
			LoadContent ();
			
		}

		void Update ()
		{
		
		}

		public virtual void SetUIInfo (FriendInfo friend)
		{
			thisFriendInfo = friend;
			RefreshUI ();
		}

		public virtual void RefreshUI ()
		{
			HeroName.GetComponent<HeroNameUI> ().RefreshName (thisFriendInfo.Name, thisFriendInfo.RebornLevel, thisFriendInfo.CardType, thisFriendInfo.CurLevel);
			// The level passed for the job text is UpgradeLevel plus RebornLevel.
			label_heroType.text = MMUIHelper.BuildString (Localization.Get ("occupation"), ":", HeroUIUtil.GetHeroTypeDes (thisFriendInfo.HType, thisFriendInfo.UpgradeLevel + thisFriendInfo.RebornLevel));
			label_power.text = MMUIHelper.BuildString (Localization.Get ("heroPower"), ":", thisFriendInfo.Power);
			headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName (thisFriendInfo.HType);
			headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName (thisFriendInfo.FrameId);
			label_lastLogin.text = "上次在线： " + TimeViewHelper.GetTimeString (thisFriendInfo.OfflineTime);
			label_privilege.text = "VIP" + thisFriendInfo.Privilege.ToString ();
			// The VIP badge is hidden when Privilege is 0 or below, although its label text is
			// still set.
			privilege.SetActive (thisFriendInfo.Privilege > 0);
		}

		public class FriendsData : LoopItemData
		{
			public FriendsData (FriendInfo friend)
			{
				thisFriendInfo = friend;
				
			}

			public FriendsData ()
			{
				
			}
			
			/// <summary>
			/// Left null by the parameterless constructor.
			/// </summary>
			public FriendInfo thisFriendInfo;
		}

		public class FriendComparer : IComparer<FriendInfo>
		{
			/// <summary>
			/// Ranks states for sorting: Available is 2, Received is 1, NotAvailable is 0, and any
			/// other value also gets 0.
			/// </summary>
			public int TypeToInt (ReceiveState state)
			{
				switch (state) {
				case ReceiveState.Available:
					return 2;
				case ReceiveState.NotAvailable:
					return 0;
				case ReceiveState.Received:
					return 1;
				}
				return 0;
			}

			public int Compare (FriendInfo x, FriendInfo y)
			{
				// Higher rank comes first, then higher Likability, then higher Power. Example: x
				// Available (2) against y Received (1) returns -1, so x comes first; if both are
				// Received with Likability 5 and 9, CompareTo gives -1, which is negated to 1, so
				// y comes first.
				if (TypeToInt (x.ReceiveState) > TypeToInt (y.ReceiveState))
					return -1;
				else if (TypeToInt (x.ReceiveState) == TypeToInt (y.ReceiveState)) {
					if (x.Likability.CompareTo (y.Likability) == 0)
						return -x.Power.CompareTo (y.Power);
					else
					return -x.Likability.CompareTo (y.Likability);
				} else
					return 1;
			}
		}

	}
}
