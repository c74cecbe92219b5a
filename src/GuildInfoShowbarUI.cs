/*
 * Shows one guild's summary in a row and lets the player ask to join that guild. Awake looks up
 * the row's child widgets by name and wires the join button. InitGuildInfoShowBar fills the labels
 * and icon from a GuildShowData, then keeps that data so the join click can send its GuildID to
 * GuildDataManager. InitGuildInfoShowBar must therefore run before the join button is used.
 */
using System;
using System.Collections;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class GuildInfoShowBarUI : MonoBehaviour {

	private UILabel MemberCountLabel;
	private UISprite GuildIcon;
	private UILabel GuildName;
	private UILabel GuildLevel;
	private UILabel GuildRank;
	private UILabel GuildTotalPower;
	private UILabel GuildJoinDemand;

	private GameObject JoinButton;

	/// <summary>
	/// Set at the end of InitGuildInfoShowBar and read only by OnJoinButtonClick.
	/// </summary>
	private GuildShowData thisGuildshowdata;

	void Awake(){
		// Each widget is found by child name anywhere under this object, so renaming a child in
		// the prefab breaks its lookup here.
		MemberCountLabel = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"membercount").gameObject.GetComponent<UILabel>();
		GuildIcon = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"guildIcon").gameObject.GetComponent<UISprite>();
		GuildName = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"guildName").gameObject.GetComponent<UILabel>();
		GuildLevel = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"guildLevel").gameObject.GetComponent<UILabel>();
		GuildRank = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"guildRank").gameObject.GetComponent<UILabel>();
		GuildTotalPower = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"guildTotalpower").gameObject.GetComponent<UILabel>();
		GuildJoinDemand = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"joinDemand").gameObject.GetComponent<UILabel>();
		JoinButton = FensaVel.UI.MMUIHelper.FindDeepChild (gameObject,"btn_join").gameObject;
		
		UIEventListener.Get (JoinButton).onClick = OnJoinButtonClick;
	}

	public void Register (string type)
	{
		// Subscribes EventHandler to MessageManager messages of the given type; EventHandler
		// currently reacts to no key.
		MessageManager.Instance.AddListener (EventHandler, type);
	}
	
	public void Obsolete ()
	{
	}

	public void EventHandler(string key, Hashtable hash)
	{
		if (this.gameObject.activeSelf)
		{
			switch (key)
			{
				default:
				break;
			}
		}
	}

	private void OnJoinButtonClick(GameObject btn)
	{
		// Uses the data kept by the latest InitGuildInfoShowBar call, so the request goes to the
		// guild this row currently shows.
		GuildDataManager.Instance.AskToJoinGuild (thisGuildshowdata.GuildID);
	}

	public void InitGuildInfoShowBar(GuildShowData showdata)
	{
		// Shows current over maximum members, e.g. 12 of 30 gives "12/30".
		MemberCountLabel.text = showdata.CurMemberCount.ToString()+"/"+showdata.CurMaxMember.ToString();
		// Icon IDs 1 to 8 pick sprite "5.8_tb_" plus the ID, e.g. ID 3 gives "5.8_tb_3"; any other
		// ID leaves the sprite unchanged.
		switch (showdata.GuildIconID) {
		default:
			break;
		case 1:
			GuildIcon.spriteName = "5.8_tb_1";
			break;
		case 2:
			GuildIcon.spriteName = "5.8_tb_2";
			break;
		case 3:
			GuildIcon.spriteName = "5.8_tb_3";
			break;
		case 4:
			GuildIcon.spriteName = "5.8_tb_4";
			break;
		case 5:
			GuildIcon.spriteName = "5.8_tb_5";
			break;
		case 6:
			GuildIcon.spriteName = "5.8_tb_6";
			break;
		case 7:
			GuildIcon.spriteName = "5.8_tb_7";
			break;
		case 8:
			GuildIcon.spriteName = "5.8_tb_8";
			break;
		}
		GuildName.text = showdata.GuildName;
		GuildLevel.text = showdata.GuildLevel.ToString();
		GuildRank.text = showdata.GuildRank.ToString();
		GuildTotalPower.text = showdata.GuildTotalPower.ToString();
		// NeedPower shows the EntryPowerNeeded value inside the requirement text; an entry term
		// not tested here leaves the previous text in place.
		if (showdata.EntryTerm == TermsOfEntry.NeedPower) {
			GuildJoinDemand.text = "战力达到"+showdata.EntryPowerNeeded.ToString()+"万";
		}
		else if (showdata.EntryTerm == TermsOfEntry.ReceiveAll) {
			GuildJoinDemand.text = "无";
		}
		else if (showdata.EntryTerm == TermsOfEntry.ReceiveNone) {
			GuildJoinDemand.text = "不接受加入";
		}
		thisGuildshowdata = showdata;
	}
}
