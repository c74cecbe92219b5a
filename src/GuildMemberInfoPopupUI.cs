/*
 * Shows one guild member's profile in a popup, along with the actions the viewing player is
 * allowed to take on that member. The member arrives as a "memberPopup" message on the "Data"
 * channel. InitPopup stores it in thisMember, fills the widgets and shows or hides each action
 * button by comparing the viewer's authority with the member's. The button handlers then act on
 * thisMember through GuildDataManager. Leader transfer and kick first open a NormalMessagePopup
 * and pass the request as its "action_yes" callback. The change-authority button's label text
 * decides whether a click promotes or demotes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;

public class GuildMemberInfoPopupUI : MMUIBaseWindow
{

	public GameObject GeniusBlockPrefeb;
	private GameObject closeBtn;
	private GameObject changeLeaderBtn;
	private GameObject changeAuthorBtn;
	private GameObject kickBtn;
	private GameObject geniusParent;
	private UISprite headIcon;
	private UISprite headLine;
	private UILabel nameLabel;
	private UILabel lvlLabel;
	private UILabel heroTypeLabel;
	private UILabel powerLabel;
	private GuildMemberInfo thisMember;
	
	/// <summary>
	/// Cleared in OnInitialize.
	/// </summary>
	private List<GameObject> geniusBlockList = new List<GameObject>();
	// Constructor.
	public GuildMemberInfoPopupUI()
	{
			
	}
		
	// Interfaces.
	public override void OnInitialize()
	{
		// The button fields wired below are assigned in LoadContent, so LoadContent must have run
		// before this point or the listeners have no target.
		base.OnInitialize();
			
		//Register for server callbacks
		Register("Data");

		geniusBlockList.Clear ();

		UIEventListener.Get (closeBtn).onClick = OnCloseButtonClick;
		UIEventListener.Get (changeLeaderBtn).onClick = OnChangeLeaderButtonClick;
		UIEventListener.Get (changeAuthorBtn).onClick = OnChangeAuthorButtonClick;
		UIEventListener.Get (kickBtn).onClick = OnKickButtonClick;
	}

	public override void OnDestroy()
	{
		// Undoes the "Data" subscription made by Register in OnInitialize.
		MessageManager.Instance.RemoveListener (EventHandler, "Data");
		base.OnDestroy();
	}
		
	// This function is called every time the window is activated.
	public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
	{
		base.OnWindowOpen(hash, windowInfoData);
	}
		
	// Load content as needed.
	public override void LoadContent()
	{
		headIcon = MMUIHelper.FindDeepChild (gameObject, "headIcon").gameObject.GetComponent<UISprite> ();
		nameLabel = MMUIHelper.FindDeepChild (gameObject, "label_name").gameObject.GetComponent<UILabel> ();
		lvlLabel = MMUIHelper.FindDeepChild (gameObject, "label_level").gameObject.GetComponent<UILabel> ();
		heroTypeLabel = MMUIHelper.FindDeepChild (gameObject, "label_heroType").gameObject.GetComponent<UILabel> ();
		powerLabel = MMUIHelper.FindDeepChild (gameObject, "label_power").gameObject.GetComponent<UILabel> ();
		closeBtn = MMUIHelper.FindDeepChild (this.gameObject, "btn_close").gameObject;
		changeLeaderBtn = MMUIHelper.FindDeepChild (this.gameObject, "btn_changeLeader").gameObject;
		changeAuthorBtn = MMUIHelper.FindDeepChild (this.gameObject, "btn_changeAuthor").gameObject;
		kickBtn = MMUIHelper.FindDeepChild (this.gameObject, "btn_kick").gameObject;
		geniusParent = MMUIHelper.FindDeepChild (this.gameObject, "talentColumn").gameObject;
		headLine = MMUIHelper.FindDeepChild (gameObject, "headLine").gameObject.GetComponent<UISprite> ();
	}
		
	public void Register (string type)
	{
		MessageManager.Instance.AddListener (EventHandler, type);
	}
		
	public void Obsolete ()
	{
	}
		
	public void EventHandler(string key, Hashtable hash)
	{
		// Messages that arrive while the popup is inactive are dropped, so the sender must open
		// the window before casting the member data.
		if (this.gameObject.activeSelf)
		{
			switch (key)
			{
			case "memberPopup":
				// Expects the member under the "newValue" key of the message hash.
				InitPopup(hash["newValue"] as GuildMemberInfo);
				break;
			default:
				break;
			}
		}
	}
		
	/*
	 BUTTON CLICK METHODS
	*/
	private void OnCloseButtonClick(GameObject btn)
	{
		MMUIManager.Instance.CloseWindow("GuildMemberInfoPopup");
	}

	private void OnChangeLeaderButtonClick(GameObject btn)
	{
		// The request runs only when the player confirms in the message popup; thisMember is read
		// at that moment, not when the button was clicked.
		Action confirmAction = () =>
		{
			GuildDataManager.Instance.ChangeLeader(thisMember.HeroUUID);
		};

		// Show popup.
		string str = "确认要将公会会长移交吗？";
		MMUIManager.Instance.OpenWindow("NormalMessagePopup",
		                                MMUIHelper.Hash("content", str,
		                                                "action_yes", confirmAction));
	}

	private void OnChangeAuthorButtonClick(GameObject btn)
	{
		// The label text here is written by InitPopup: vice leaders get the demote text and other
		// non-leader members get the text compared here, so the label chooses between
		// ImproveMember and DemoteMember.
		if (btn.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text == "提升") {
			GuildDataManager.Instance.ImproveMember (thisMember.HeroUUID);
		}
		else{
			GuildDataManager.Instance.DemoteMember (thisMember.HeroUUID);
		}
	}

	private void OnKickButtonClick(GameObject btn)
	{
		// Rechecks authority even though InitPopup already hides the button: a leader can never be
		// kicked, and only the leader may kick a vice leader. For example, a vice leader viewing
		// another vice leader sees the button, but a click only shows the short message.
		if (thisMember.MemberAuthor == GuildAuthor.Leader) {
			MessageHelper.ShowShortMessage("权限不足");
			return;
		}
		if (thisMember.MemberAuthor == GuildAuthor.ViceLeader) {
			if (GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor != GuildAuthor.Leader) {
				MessageHelper.ShowShortMessage("权限不足");
				return;
			}
		}
		// As with leader transfer, KickMember is sent only after confirmation.
		Action confirmAction = () =>
		{
			GuildDataManager.Instance.KickMember(thisMember.HeroUUID);
		};

		// Show popup.
		string str = "确认要将该名玩家踢出公会吗？";
		MMUIManager.Instance.OpenWindow("NormalMessagePopup",
		                                MMUIHelper.Hash("content", str,
		                                                "action_yes", confirmAction));
	}

	public void InitPopup(GuildMemberInfo data)
	{
		thisMember = data;
		// Each of the four hero types maps to its own head sprite; an unlisted type keeps whatever
		// sprite was shown before.
		switch (data.HeroType) {
		default:
			break;
		case HeroType.Archer:
			headIcon.spriteName = "ding_2_3";
			break;
		case HeroType.Warrior:
			headIcon.spriteName = "ding_2_2";
			break;
		case HeroType.Mage:
			headIcon.spriteName = "ding_2_4";
			break;
		case HeroType.Knight:
			headIcon.spriteName = "ding_2_1";
			break;
		}

		heroTypeLabel.text = "职业: "+HeroUIUtil.GetHeroTypeDes(data.HeroType,data.TotalLevel);
		nameLabel.text = data.UserHeroName;
		lvlLabel.text = "Lv"+data.CurLevel.ToString();
		powerLabel.text = "战力："+data.FightPower.ToString();
		headLine.spriteName = HeroUIUtil.GetHeadFrameSpriteName (data.UpgradeLevel);
		// Each button is hidden first and then shown only when the viewer qualifies, so a popup
		// reused for a different member never keeps the previous member's buttons.
		changeLeaderBtn.SetActive (false);
		if (GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.Leader) {
			changeLeaderBtn.SetActive (true);
		}
		kickBtn.SetActive (false);
		// Kick is offered to leaders and vice leaders, but never on the leader's own entry.
		if (GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.Leader ||
		    GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.ViceLeader) { 
			kickBtn.SetActive (true);
			if (thisMember.MemberAuthor == GuildAuthor.Leader) {
				kickBtn.SetActive (false);
			}
		}
		changeAuthorBtn.SetActive (false);
		// Only the leader may change authority. Viewing the leader's entry returns with the button
		// still hidden. A vice leader gets the demote label, and everyone else gets the label that
		// OnChangeAuthorButtonClick treats as a promotion.
		if (GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.Leader) {
			if (thisMember.MemberAuthor == GuildAuthor.Leader) {
				return;
			}
			if (thisMember.MemberAuthor == GuildAuthor.ViceLeader) {
				changeAuthorBtn.SetActive (true);
				changeAuthorBtn.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text = "降职";
			}
			else{
				changeAuthorBtn.SetActive (true);
				changeAuthorBtn.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text = "提升";
			}
		}




	}

}
