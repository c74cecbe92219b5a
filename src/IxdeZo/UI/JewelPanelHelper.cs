/*
 * Shows the jewel sockets of one equipment position. SetJewels(pos) shows as many sockets as the
 * equipped item's JewelNum, resets them to the empty slot sprite, then recolours them from
 * JewelManager.EquipJewelDic[pos]. SetJewels(int) only shows that many empty sockets.
 */
using IxdeZo.Data;
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.UI
{
	public class JewelPanelHelper : MonoBehaviour
	{
		[SerializeField]
		private UIGrid grid;
		[SerializeField]
		private GameObject[] Jewels;

		public void SetJewels(EquipPos pos)
		{
			int num = 0;
			if (User.Me.CurHero.EquipedList[pos] != null)
			{
				num = User.Me.CurHero.EquipedList[pos].JewelNum;
			}
			int i = 0;
			foreach (GameObject item in Jewels)
			{
				if (i < num)
				{
					item.SetActive(true);
					item.GetComponent<UISprite>().spriteName = "6.1_slot_0";
				}
				else
				{
					item.SetActive(false);
				}
				i++;
			}
			// Sockets are filled in the dictionary's enumeration order, starting at the first
			// socket, not by its keys; a null jewel gets the empty slot sprite.
			Dictionary<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt, JewelBaseInfo> dic = JewelManager.Instance.EquipJewelDic[pos];
			if (dic != null)
			{
				int j = 0;
				foreach (KeyValuePair<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt, JewelBaseInfo> item in dic)
				{
					Jewels[j].GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelslotName(item.Value);
					j++;
				}
			}
			// Enabled after the sockets are toggled, so the grid arranges the ones now visible.
			grid.enabled = true;
		}
		public void SetJewels(int largestNum)
		{
			int i = 0;
			foreach (GameObject item in Jewels)
			{
				if (i < largestNum)
				{
					item.SetActive(true);
					item.GetComponent<UISprite>().spriteName = "6.1_slot_0";
				}
				else
				{
					item.SetActive(false);
				}
				i++;
			}
			grid.enabled = true;
		}
	}
}
