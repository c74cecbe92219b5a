/*
 * A popup that spends one of item 34 to change a selected pet to PetColorType.Color1. On open it
 * clears the selection and rebuilds a grid of head icons from every pet in PetManager.AllPetList,
 * sorted by PetWindowComparer. Clicking an icon selects that pet unless it is Unavailable.
 * GoldenPet checks, in order, for a selection, a pet not already Color1, and at least one item;
 * then it uses the item, calls PetManager.GoldenPet and closes the window. OnInitialize hooks
 * btn_color and btn_close, so LoadContent must already have found them.
 */
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace IxdeZo.UI
{
	public class PetColorPopupUI : MMUIBaseWindow
	{
		private GameObject btn_color;
		private GameObject btn_close;

		private UILabel label_curNum;

		private UILabel label_des;

		private UILabel label_itemName;

		private Transform petHeadBg;

		private ItemInfo thisItem;

		public class PetWindowComparer : IComparer<PetInfo>
		{
			#region IComparer<PetInfo> Members

			/// <summary>
			/// Pets sort by state in descending enum order, then by fight power ascending. For
			/// example, two pets in one state with power 800 and 500 end up as 500 then 800.
			/// </summary>
			public int Compare(PetInfo x, PetInfo y)
			{
				if (x.CurrentPetState.CompareTo(y.CurrentPetState) == 0)
				{
					return ((int)x.FightPower).CompareTo((int)y.FightPower);
				}

				return (-1) * x.CurrentPetState.CompareTo(y.CurrentPetState);
			}
			#endregion
		}
		public GameObject petHeadIcon;

		private PetInfo SelectedPet;

		public override void OnInitialize()
		{
			base.OnInitialize();
			UIEventListener.Get(btn_color).onClick = GoldenPet;
			UIEventListener.Get(btn_close).onClick = delegate(GameObject go)
			{
				Singleton<MMUIManager>.Instance.CloseWindow("PetColorPopup");
			};
		}

		public override void LoadContent()
		{
			btn_color = MMUIHelper.FindDeepChild(gameObject, "btn_color").gameObject;
			btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
			label_curNum = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_curNum");
			label_itemName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_itemName");
			label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
			petHeadBg = MMUIHelper.FindDeepChild(gameObject, "petHeadBg");
		}

		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			SelectedPet = null;
			RefreshUI();
		}

		public void RefreshUI()
		{
			ItemInfo thisItem = Singleton<ItemManager>.Instance.GetItemInfoByID(34);
			label_des.text = thisItem.Description;
			label_curNum.text = Singleton<ItemManager>.Instance.GetItemNumById(34).ToString();
			label_itemName.text = thisItem.Name;
			GeneratePetHead();
		}

		private void GeneratePetHead()
		{
			// Old icons are destroyed and the list cleared before rebuilding, so PetHeadList holds
			// only the icons now on screen.
			MMUIHelper.DestroyAllChildren(petHeadBg);
			PetHeadList.Clear();
			List<PetInfo> dict = new List<PetInfo>();
			foreach (KeyValuePair<int, PetInfo> kvp in Singleton<PetManager>.Instance.AllPetList)
			{
				dict.Add(kvp.Value);
			}
			dict.Sort(new PetWindowComparer());
			for (int i = 0; i < dict.Count; i++)
			{
				GameObject go = Instantiate(petHeadIcon) as GameObject;
				go.transform.parent = petHeadBg;
				go.transform.localScale = Vector3.one;
				// Four icons per row, 130 units apart: index 5 lands in column 1, row 1, at
				// (-200+130, 65-130) = (-70, -65).
				go.transform.localPosition = new Vector3(-200 + i % 4 * 130, 65 - i / 4 * 130, 0);
				go.GetComponent<ColorPetHeadUI>().Refresh(dict[i]);
				go.AddComponent<UIDragScrollView>();
				PetHeadList.Add(go);
				UIEventListener.Get(go).onClick = SelectPet;
			}
		}

		private List<GameObject> PetHeadList = new List<GameObject>();

		public void GoldenPet(GameObject btn)
		{
			if (SelectedPet == null)
			{
				MessageHelper.ShowShortMessage(new string[]{"请选择一只宠物！"});
				return;
			}
            if (SelectedPet.ColorType == PetColorType.Color1)
            {
                MessageHelper.ShowShortMessage(new string[] { "已经是金色了！" });
                return;
            }
			// The count is checked before UseItem, so nothing is spent when the item is short.
			if (Singleton<ItemManager>.Instance.GetItemNumById(34) > 0)
			{
				Singleton<ItemManager>.Instance.UseItem(34, 1);
				Singleton<PetManager>.Instance.GoldenPet(SelectedPet);
				MessageHelper.ShowShortMessage(new string[]{"染色成功！"});
				Singleton<MMUIManager>.Instance.CloseWindow("PetColorPopup");
			}
			else
			{
				MessageHelper.ShowShortMessage(new string[]{"材料不足！"});
			}
		}

		public void SelectPet(GameObject btn)
		{
			// Clicks on unavailable pets return early and leave the current selection unchanged.
			if (btn.GetComponent<ColorPetHeadUI>().thisPet.CurrentPetState == PetState.Unavailable)
			{
				return;
			}
			// Every icon is unhighlighted first, so exactly one shows as selected afterwards.
			foreach (GameObject go in PetHeadList)
			{
				go.GetComponent<ColorPetHeadUI>().SetActive(false);
			}
			btn.GetComponent<ColorPetHeadUI>().SetActive(true);
			SelectedPet = btn.GetComponent<ColorPetHeadUI>().thisPet;
		}
	}
}
