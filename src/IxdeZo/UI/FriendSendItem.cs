/*
 * Row for a recommended or searched player: the base row plus a send-request button, which is
 * swapped for an already-applied marker when IsApply is true. Send forwards the stored FriendInfo
 * to FriendsManager, and a UIButton on the row makes the whole row open the player's info.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class FriendSendItem : BaseFriendsItem
	{
		GameObject btn_send;
		GameObject btn_isApply;

		protected override void LoadContent ()
		{
			base.LoadContent ();
			btn_send = MMUIHelper.FindDeepChild (this.gameObject, "btn_send").gameObject;
			btn_isApply = MMUIHelper.FindDeepChild (this.gameObject, "btn_isApply").gameObject;
		}

		protected override void Awake ()
		{
			base.Awake ();
			UIEventListener.Get(this.btn_send).onClick=SendFriendApply;
			if (gameObject.GetComponent<UIButton> () != null) {
				UIEventListener.Get(this.gameObject).onClick = delegate(GameObject go) {
					FriendsManager.Instance.ShowSimpleInfo(thisFriendInfo);
				};
			}
		}

		public override void RefreshUI ()
		{
			base.RefreshUI ();


			// Exactly one of the two is shown, depending on IsApply.
			btn_isApply.SetActive (thisFriendInfo.IsApply);
			btn_send.SetActive (!thisFriendInfo.IsApply);
		}

		public void SendFriendApply (GameObject btn)
		{
			FriendsManager.Instance.SendFriendRequest (thisFriendInfo);
		}
	}
}
