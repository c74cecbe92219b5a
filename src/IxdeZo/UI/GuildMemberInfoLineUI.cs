/*
 * Renders one row of the guild member list and handles that row's actions. Awake caches the row's
 * child widgets by name and wires the friend button, the info button and a click on the whole row.
 * InitMemberLine fills the row from a GuildMemberInfo and keeps it in thisData, which all three
 * handlers read. The info button opens GuildMemberInfoPopup, then casts the row's member as a
 * "memberPopup" message on the "Data" channel for that popup to display.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class GuildMemberInfoLineUI : MonoBehaviour
	{

		private UILabel name;
		private UILabel lvl;
		private UILabel author;
		private UILabel heroType;
		private UILabel heroPower;
		private UILabel lastIn;
		private UILabel bossDamage;
		private GameObject btn_makeFriend;
		private GameObject btn_info;
		private GameObject vipK;
		private UISprite heroIcon;
		private UISprite heroLine;
		private UILabel vipLabel;
		/// <summary>
		/// Set at the end of InitMemberLine; the click handlers depend on it, so a row must be
		/// initialised before it is clicked.
		/// </summary>
		public GuildMemberInfo thisData;

		void Awake(){
			
			LoadContent ();
			UIEventListener.Get (btn_makeFriend).onClick = OnFriendButtonClick;
			UIEventListener.Get (btn_info).onClick = OnInfoButtonClick;
			// A click anywhere on the row, outside the two buttons, opens the member's simple
			// info.
			UIEventListener.Get (this.gameObject).onClick = OnDetailInfoClick;
		}
		
		private void LoadContent()
		{
			name = MMUIHelper.FindDeepChild (this.gameObject, "label_name").gameObject.GetComponent<UILabel>();
			lvl = MMUIHelper.FindDeepChild (this.gameObject, "label_level").gameObject.GetComponent<UILabel>();
			author = MMUIHelper.FindDeepChild (this.gameObject, "label_author").gameObject.GetComponent<UILabel>();
			heroType = MMUIHelper.FindDeepChild (this.gameObject, "label_heroType").gameObject.GetComponent<UILabel>();
			heroPower = MMUIHelper.FindDeepChild (this.gameObject, "label_power").gameObject.GetComponent<UILabel>();
			lastIn = MMUIHelper.FindDeepChild (this.gameObject, "label_lastIn").gameObject.GetComponent<UILabel>();
			bossDamage = MMUIHelper.FindDeepChild (this.gameObject, "totalDMGlabel").gameObject.GetComponent<UILabel>();
			btn_makeFriend = MMUIHelper.FindDeepChild (this.gameObject, "btn_friend").gameObject;
			btn_info = MMUIHelper.FindDeepChild (this.gameObject, "btn_info").gameObject;
			vipK = MMUIHelper.FindDeepChild (this.gameObject, "vip").gameObject;
			heroIcon = MMUIHelper.FindDeepChild (this.gameObject, "headIcon").gameObject.GetComponent<UISprite>();
			heroLine = MMUIHelper.FindDeepChild (this.gameObject, "headLine").gameObject.GetComponent<UISprite>();
			vipLabel = MMUIHelper.FindDeepChild (this.gameObject, "viplabel").gameObject.GetComponent<UILabel>();
		}

		public void InitMemberLine(GuildMemberInfo data)
		{
			name.text = data.UserHeroName;
			lvl.text = "Lv" + data.CurLevel.ToString();
			// Each rank gets its own colour, written as a bracketed colour code closed by "[-]". A
			// rank not listed leaves the previous text.
			switch (data.MemberAuthor) {
			default:
				break;
			case GuildAuthor.Leader:
				author.text = "[F7C82DFF]会长[-]";
				break;
			
			case GuildAuthor.ViceLeader:
				author.text = "[FF54FAFF]副会长[-]";
				break;

			case GuildAuthor.Member:
				author.text = "[18EA06FF]成员[-]";
				break;
			}
			heroType.text = "职业: "+HeroUIUtil.GetHeroTypeDes(data.HeroType,data.TotalLevel);
			heroPower.text = "战力: "+data.FightPower;
			lastIn.text = "上次在线： "+TimeViewHelper.GetTimeString(data.OffLineTime);
			bossDamage.text = "本周首领伤害:"+data.GuildBossDamage.ToString();
			switch (data.HeroType) {
			default:
				break;
			case HeroType.Archer:
				heroIcon.spriteName = "ding_2_3";
				break;
			case HeroType.Warrior:
				heroIcon.spriteName = "ding_2_2";
				break;
			case HeroType.Mage:
				heroIcon.spriteName = "ding_2_4";
				break;
			case HeroType.Knight:
				heroIcon.spriteName = "ding_2_1";
				break;
			}
			// The VIP mark is shown only for a Privilege above zero, e.g. 3 gives "VIP3"; zero
			// hides it.
			vipK.SetActive (false);
			if (data.Privilege > 0) {
				vipK.SetActive (true);
				vipLabel.text = "VIP"+data.Privilege.ToString();
			}
			btn_makeFriend.SetActive (true);
			// Hides the friend button on the player's own row, found by comparing hero UUIDs.
			if (data.HeroUUID == User.Me.CurHero.HeroUUID) {
				btn_makeFriend.SetActive (false);
			}
			btn_info.SetActive (true);
			// Ordinary members get no info button, so only leaders and vice leaders can open the
			// member popup.
			if (GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.Member) {
				btn_info.SetActive (false);
			}
			heroLine.spriteName = HeroUIUtil.GetHeadFrameSpriteName (data.UpgradeLevel);


			thisData = data;

		}

		private void OnFriendButtonClick(GameObject btn)
		{
			FriendInfo info = new FriendInfo ();
			info.UUID = thisData.HeroUUID;
			FriendsManager.Instance.SendFriendRequest (info);
		}
		private void OnDetailInfoClick(GameObject btn)
		{
			FriendInfo info = new FriendInfo ();
			info.UUID = thisData.HeroUUID;
			FriendsManager.Instance.ShowSimpleInfo (info);
		}

		private void OnInfoButtonClick(GameObject btn)
		{
			// The popup is opened first because its EventHandler ignores messages while it is
			// inactive, and the cast below would otherwise be lost.
			MMUIManager.Instance.OpenWindow ("GuildMemberInfoPopup");
			MessageManager.Instance.CastEvent ("Data", 1, thisData, "memberPopup");
		}

	}
}
