/*
 * Drives one jewel socket. Awake finds its child objects, and SetThisJewel stores the jewel, equip
 * position and slot id, wires both the filled and empty icons to open ChooseJewelPopup, then
 * redraws. RefreshUI shows the empty icon for null, otherwise sets the icon, frame and name from
 * JewelUIUtil.
 */
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class JewelItemHelper : MonoBehaviour
	{
		private GameObject jewel;
		private UISprite frame;
		private UILabel label_name;
		private GameObject emptyJewel;
		private JewelBaseInfo thisJewelInfo;

		void Awake()
		{
			LoadContent();
		}

		private void LoadContent()
		{
			jewel = MMUIHelper.FindDeepChild(gameObject, "jewel").gameObject;
			frame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame");
			label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
			emptyJewel = MMUIHelper.FindDeepChild(gameObject, "emptyJewel").gameObject;
		}

		public void SetThisJewel(JewelBaseInfo jewel1, EquipPos pos, int posId)
		{
			thisJewelInfo = jewel1;
			EquipPos tempPos = pos;
			int tempPosId = posId;
			// The handlers read thisJewelInfo at click time, so a later SetThisJewel changes what
			// the popup receives; assigning onClick replaces the previous handler rather than
			// adding one.
			UIEventListener.Get(jewel).onClick = (go) =>
			{
				MMUIManager.Instance.OpenWindow("ChooseJewelPopup", MMUIHelper.Hash("Jewel", thisJewelInfo, "EquipPos", tempPos, "PosId", tempPosId));
			};
			UIEventListener.Get(emptyJewel).onClick = (go) =>
			{
				MMUIManager.Instance.OpenWindow("ChooseJewelPopup", MMUIHelper.Hash("Jewel", thisJewelInfo, "EquipPos", tempPos, "PosId", tempPosId));
			};

			RefreshUI();
		}


		public void RefreshUI()
		{
			if (thisJewelInfo == null)
			{
				jewel.gameObject.SetActive(false);
				emptyJewel.gameObject.SetActive(true);
			}
			else
			{
				jewel.gameObject.SetActive(true);
				jewel.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
				// The button's normal sprite is set too, so the icon matches when the button shows
				// its normal state.
				jewel.GetComponent<UIButton>().normalSprite = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
				frame.spriteName = JewelUIUtil.GetJewelFrameName(thisJewelInfo);
				label_name.text = thisJewelInfo.Name;
				emptyJewel.gameObject.SetActive(false);
			}
		}
	}
}
