/*
 * Drives the arena page. Awake finds the three opponent slots, the player's own slot, two buttons
 * and the reward labels. It then wires the record button to request the PVP record and the rule
 * button to open the rules popup. RefreshUI builds a PvpSimpleInfo for the current hero from
 * several manager singletons, fills the opponent slots from the first three entries of the
 * PvpManager opponent list, and shows the rank rewards. RefreshUI reads the cached widgets, so it
 * must be called after Awake.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class ArenaPageUI : MonoBehaviour 
	{
		private GameObject Opponent1;
		private GameObject Opponent2;
		private GameObject Opponent3;
		private GameObject MyInfo;

		private GameObject btn_record;
		private GameObject btn_rule;
		
		private UILabel label_rewardHonour;
		private UILabel label_rewardDiamond;

		void Awake()
		{
			// LoadContent has to run before the listeners are attached, because btn_record and
			// btn_rule stay null until it finds them.
			LoadContent();
			UIEventListener.Get(btn_record).onClick = OpenRecordPage;
			UIEventListener.Get(btn_rule).onClick = (go) =>
            {
                Singleton<MMUIManager>.Instance.OpenWindow("pvprulePopup");
            };
		}
		
		private void LoadContent()
		{
			Opponent1 = (GameObject)MMUIHelper.FindDeepChild(gameObject, "playerInfoItem1").gameObject;
			Opponent2 = (GameObject)MMUIHelper.FindDeepChild(gameObject, "playerInfoItem2").gameObject;
			Opponent3 = (GameObject)MMUIHelper.FindDeepChild(gameObject, "playerInfoItem3").gameObject;
			MyInfo = (GameObject)MMUIHelper.FindDeepChild(gameObject, "myInfoItem").gameObject;

			btn_record = (GameObject)MMUIHelper.FindDeepChild(gameObject,"btn_record").gameObject;
			btn_rule = (GameObject)MMUIHelper.FindDeepChild(gameObject,"btn_rule").gameObject;

			label_rewardDiamond = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_rewardDiamond");
			label_rewardHonour = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_rewardHonour");
		}

		// Use this for initialization
		void Start () 
		{

		}
		
		// Update is called once per frame
		void Update () 
		{
		
		}

		public void RefreshUI()
		{
			// 玩家的pvp信息
			// 战力，名字，职业，等级，排名，特权，战纹等级，飞升等级
			HeroInfo myHeroInfo = User.Me.CurHero;
			
			// The arguments follow the PvpSimpleInfo constructor order. The month-card value is
			// shifted down by one, and the last two fields are passed as zero.
			PvpSimpleInfo myInfo = new PvpSimpleInfo(
				myHeroInfo.HeroUUID,
				(int)User.Me.CurHero.TotalPower,
                myHeroInfo.UserHeroName,
				myHeroInfo.HeroType,
				(int)myHeroInfo.CurLevel,
				myHeroInfo.CurrentPvpRank, 
                (int)Singleton<MonthCardManager>.Instance.CurrentUserType - 1,
				(int)Singleton<PrivilegeManager>.Instance.UserPrivilege,		// 特权信息
				(int)Singleton<UpgradeManager>.Instance.currentLevel,		// 战纹信息
				0,
				0);
			
			// Indexes 0 to 2 are read directly, so the opponent list must hold at least three
			// entries before this runs.
			Opponent1.GetComponent<OpponentInfoItem>().SetHeroInfo(Singleton<PvpManager>.Instance.OpponentList[0]);
			Opponent2.GetComponent<OpponentInfoItem>().SetHeroInfo(Singleton<PvpManager>.Instance.OpponentList[1]);
			Opponent3.GetComponent<OpponentInfoItem>().SetHeroInfo(Singleton<PvpManager>.Instance.OpponentList[2]);
			MyInfo.GetComponent<MyPvpItem>().SetHeroInfo(myInfo);

			label_rewardDiamond.text = Singleton<PvpManager>.Instance.RankRewardDiamond.ToString();
			label_rewardHonour.text = Singleton<PvpManager>.Instance.RankReawerdHonour.ToString();
		}

		public void OpenRecordPage(GameObject btn)
		{
			Singleton<PvpManager>.Instance.GetPvpRecord();
		}

		
	}
}
