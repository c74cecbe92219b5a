/*
 * Component on each prize tile in the sign-up grid. On Awake it hooks a click on its own object
 * and finds its child objects by name, and a click passes the tile's ItemID to SignUpManager.
 * SignUpWindowUI sets ItemID and the labels after instantiating the tile, and shows or hides the
 * claimed marker through SetAlreadyGetTip.
 */
using UnityEngine;
using IxdeZo.Data;
namespace IxdeZo.UI
{
	public class SignUpPrizeItemUI : MonoBehaviour {
		public GameObject IDLabel,NameLabel;
		private GameObject AlreadyGetTip;
		public GameObject PrizeItemIcon;
		public GameObject ChooseK;
		public GameObject PrizeItemIconFrame;
		/// <summary>
		/// Index of this tile's prize in SignUpManager's prize list. It stays 0 until the window
		/// assigns it.
		/// </summary>
		public int ItemID = 0;
		public void SetPrizeWindow()
		{

		}
		// Use this for initialization
		void Awake () {
			// For an active prefab, Awake runs during Instantiate, so the child references exist
			// by the time the window reads IDLabel right after instantiating.
			UIEventListener.Get(gameObject).onClick = OnCurrentPrizeGetClick;
			LoadContent();
		}

		private void OnCurrentPrizeGetClick(GameObject button)
		{
			Singleton<SignUpManager>.Instance.TryGetSignUpPrizeFromTappingPrizeIcon(ItemID);
		}
		public void LoadContent()
		{
			IDLabel= FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"IDLabel").gameObject;
			NameLabel= FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"NameLabel").gameObject;
			AlreadyGetTip= FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"AlreadyGetTip").gameObject;
			PrizeItemIcon = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"PrizeIcon").gameObject;
			ChooseK = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"ChooseK").gameObject;
			PrizeItemIconFrame = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"PrizeIconKuang").gameObject;
		}

		public void SetAlreadyGetTip(bool how)
		{
			 AlreadyGetTip.SetActive(how);
		}
	}
}
