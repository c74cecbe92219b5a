/*
 * Runs the jewel-combining popup: a scrollable grid of bag jewels above a grid of equipped jewels,
 * three input slots and a target slot fed from JewelManager's melt list, and a two-part combine
 * effect. It listens on the "Data" message channel, and EventHandler routes keys to
 * RefreshJewelList, RefreshGenerateJewels or GenerateEffect. The references found in LoadContent
 * are used by OnInitialize's button wiring and by every refresh, so they must be set before those
 * run. RefreshDic keeps one set of item widgets and moves them between the bag list, the equipped
 * list and a shared hidden pool instead of destroying them.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.UI
{

	public class JewelGeneratePopup : MMUIBaseWindow
	{
		#region
		private GameObject btn_close;
		private GameObject des_noEquip;
		private Transform jewelList;
		private Transform generateBg;
		private GameObject label_line;
		private GameObject btn_generate;
		private GameObject btn_oneKeyGenerate;
		private JewelGenerateItemUI jewelItem1;
		private JewelGenerateItemUI jewelItem2;
		private JewelGenerateItemUI jewelItem3;
		private JewelGenerateItemUI targetJewelItem;
		private UILabel label_generateTarget;
		/// <summary>
		/// Holds the three input slots so RefreshGenerateJewels can set them together; LoadContent
		/// clears and refills it, so repeated loads don't stack duplicates.
		/// </summary>
		private List<JewelGenerateItemUI> JewelGenerateList = new List<JewelGenerateItemUI>();
		private UILabel label_price;

		public GameObject jewelItem;
		[SerializeField]
		private GameObject Hecheng1, Hecheng2;
		/// <summary>
		/// Created once from Hecheng1 and Hecheng2 in GenerateEffect; playTimes counts effect
		/// starts so an older ShowEffect coroutine can tell a newer one has started.
		/// </summary>
		GameObject effect1, effect2;
		int playTimes = 0;

		#endregion

		public void Register(string type)
		{
			MessageManager.Instance.AddListener(EventHandler, type);
		}

		public void Obsolete()
		{
		}

		/// <summary>
		/// Messages that arrive while the window's GameObject is inactive are dropped; OnWindowOpen
		/// redraws both views to catch up. "AutoJewelLevelUp" matches the first and second checks,
		/// so it refreshes both the list and the slots.
		/// </summary>
		public void EventHandler(string key, Hashtable hash)
		{
			if (gameObject.activeSelf)
			{
				if (key == "EquipJewel" || key == "UnEquipJewel" || key == "UnloadAllJewel" || key == "UnloadOneEquipJewel" || key == "UnloadOneKindJewel" || key == "JewelChange" || key == "AutoJewelLevelUp")
				{
					RefreshJewelList();
				}
				if (key == "AddJewelToMeltList" || key == "ClearJewelList" || key == "AutoJewelLevelUp")
				{
					RefreshGenerateJewels();
				}
				if (key == "JewelLevelUp")
				{
					GenerateEffect();
				}
			}
		}
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Registered under "Data", the same key OnDestroy removes, so the handler is detached
			// when the window is destroyed.
			Register("Data");
			UIEventListener.Get(btn_close).onClick = ClosePage;
			UIEventListener.Get(btn_generate).onClick = (go) =>
			{
				JewelManager.Instance.JewelLevelUp();
			};
			UIEventListener.Get(btn_oneKeyGenerate).onClick = (go) =>
			{
				JewelManager.Instance.AutoJewelLevelUp();
			};
		}

		public override void OnDestroy()
		{
			MessageManager.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy();
		}

		public override void LoadContent()
		{
			JewelGenerateList.Clear();
			des_noEquip = MMUIHelper.FindDeepChild(gameObject, "des_noEquip").gameObject;
			jewelList = MMUIHelper.FindDeepChild(gameObject, "jewelList");
			label_line = MMUIHelper.FindDeepChild(jewelList.gameObject, "label_line").gameObject;
			btn_generate = MMUIHelper.FindDeepChild(gameObject, "btn_generate").gameObject;
			btn_oneKeyGenerate = MMUIHelper.FindDeepChild(gameObject, "btn_oneKeyGenerate").gameObject;
			btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
			label_generateTarget = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_generateTarget");
			jewelItem1 = MMUIHelper.FindDeepChild<JewelGenerateItemUI>(gameObject, "jewelItem1");
			jewelItem2 = MMUIHelper.FindDeepChild<JewelGenerateItemUI>(gameObject, "jewelItem2");
			jewelItem3 = MMUIHelper.FindDeepChild<JewelGenerateItemUI>(gameObject, "jewelItem3");
			targetJewelItem = MMUIHelper.FindDeepChild<JewelGenerateItemUI>(gameObject, "targetJewelItem");
			generateBg = MMUIHelper.FindDeepChild(gameObject, "generateBg");
			JewelGenerateList.Add(jewelItem1);
			JewelGenerateList.Add(jewelItem2);
			JewelGenerateList.Add(jewelItem3);
			label_price = MMUIHelper.FindDeepChild<UILabel>(btn_generate, "label_cost");
		}


		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			// Emptying the melt list on open makes the next call draw the empty slot state.
			JewelManager.Instance.ClearJewelList();
			RefreshGenerateJewels();

			RefreshJewelList();
			// Runs after the list is rebuilt so the scroll view is reset against the new contents.
			jewelList.GetComponent<UIScrollView>().ResetPosition();
			// The effects exist only after the first GenerateEffect call, hence the null check
			// before hiding leftovers from a previous combine.
			if (effect1 != null && effect2 != null)
			{
				effect1.SetActive(false);
				effect2.SetActive(false);
			}
		}

		void ClosePage(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("JewelGeneratePopup");
		}

		/// <summary>
		/// All three input slots show the first jewel in the melt list, and the target is the
		/// AllJewelList entry one key above it. The cost label shows that jewel's Price. An empty
		/// melt list hides the target label, clears all four slots and shows "0".
		/// </summary>
		void RefreshGenerateJewels()
		{
			List<JewelBaseInfo> GenerateJewels = JewelManager.Instance.MeltJewelList;

			if (GenerateJewels.Count == 0)
			{
				label_generateTarget.gameObject.SetActive(false);
				foreach (JewelGenerateItemUI item in JewelGenerateList)
				{
					item.SetThisJewel(null);
				}
				targetJewelItem.SetThisJewel(null);
				label_price.text = "0";
				return;
			}
			JewelBaseInfo melt = JewelManager.Instance.MeltJewelList[0];
			// Combining looks up the result under the input's Id plus one, e.g. an input with Id
			// 12 shows the entry stored under 13.
			JewelBaseInfo target = JewelManager.Instance.AllJewelList[melt.Id + 1];
			int resultNum = JewelManager.Instance.MeltJewelList.Count;
			label_generateTarget.gameObject.SetActive(true);
			label_generateTarget.text = "合成目标：" + target.Name;
			foreach (JewelGenerateItemUI item in JewelGenerateList)
			{
				item.SetThisJewel(melt);
			}
			targetJewelItem.SetThisJewel(target);
			label_price.text = melt.Price.ToString();
		}

		#region 合宝石

		[com.alriro.lib.core.Button]
		public void GenerateEffect()
		{
			if (effect1 == null || effect2 == null)
			{
				effect1 = Instantiate(Hecheng1);
				effect1.transform.parent = generateBg;
				effect1.transform.localPosition = new Vector3(0, -313, 0);
				effect1.transform.localScale = Vector3.one;
				effect2 = Instantiate(Hecheng2);
				effect2.transform.parent = generateBg;
				effect2.transform.localPosition = new Vector3(0, -79, 0);
				effect2.transform.localScale = Vector3.one;
			}
			effect1.SetActive(false);
			effect2.SetActive(false);
			playTimes++;
			StartCoroutine(ShowEffect(playTimes));
		}

		/// <summary>
		/// The first effect shows at once; after 0.4 s the second shows and the slots refresh, but
		/// only if no later GenerateEffect call changed playTimes. E.g. two combines 0.2 s apart
		/// start coroutines 1 and 2, and only coroutine 2 passes the check.
		/// </summary>
		IEnumerator ShowEffect(int playTime)
		{
			effect1.SetActive(true);
			yield return new WaitForSeconds(0.4f);
			if (playTime == playTimes)
			{
				effect2.SetActive(true);
				RefreshGenerateJewels();
			}
		}
		#endregion

		#region 刷新列表
		/// <summary>
		/// When no bag or equipped count is above zero, the no-jewel notice replaces the list.
		/// Otherwise each section's entries are resolved through AllJewelList into jewel-to-count
		/// maps, synced to widgets by RefreshDic, then positioned.
		/// </summary>
		public void RefreshJewelList()
		{
			Dictionary<JewelBaseInfo, int> BagJewelDic = new Dictionary<JewelBaseInfo, int>();
			Dictionary<JewelBaseInfo, int> EquipedJewelDic = new Dictionary<JewelBaseInfo, int>();

			bool isHaveJewel = false;
			foreach (var item in JewelManager.Instance.JewelsBag)
			{

				if (item.Value > 0)
				{
					isHaveJewel = true;
					break;
				}
			}
			if (!isHaveJewel)
			{
				foreach (var item in JewelManager.Instance.EquipedJewelList)
				{
					if (item.Value > 0)
					{
						isHaveJewel = true;
						break;
					}
				}
			}
			if (!isHaveJewel)
			{
				des_noEquip.SetActive(true);
				jewelList.gameObject.SetActive(false);
				return;
			}
			des_noEquip.SetActive(false);
			jewelList.gameObject.SetActive(true);
			foreach (var item in JewelManager.Instance.JewelsBag)
			{
				JewelBaseInfo temp = JewelManager.Instance.AllJewelList[item.Key];

				BagJewelDic.Add(temp, (int)item.Value);
			}
			RefreshDic(BagJewelDic, JewelBagsGameobjects);
			Vector3 pos = new Vector3(-275, 260, 0);

			for (int i = 0; i < JewelBagsGameobjects.Count; i++)
			{
				// Six columns 110 apart and rows 135 apart, starting at (-275, 260): index 7 is
				// column 1, row 1, so it lands at (-165, 125, 0).
				JewelBagsGameobjects[i].transform.localPosition = pos + new Vector3((i % 6) * 110, -(i / 6) * 135, 0);
				JewelBaseInfo jewel = JewelBagsGameobjects[i].thisJewelInfo;
				// The jewel is copied into a variable declared inside the loop, so each click
				// handler adds its own jewel to the melt list.
				Action action = delegate
				{
					JewelManager.Instance.AddJewelToMeltList(jewel);
				};
				JewelBagsGameobjects[i].SetClickDelegate(action);
			}
			//有几行？
			int lineNum = 0;
			if (JewelBagsGameobjects.Count > 0)
			{
				// Rounds up to whole rows: 6 items give 1 row, 7 give 2, and none gives 0.
				lineNum = (JewelBagsGameobjects.Count - 1) / 6 + 1;
			}
			// The separator sits under the last bag row: 2 rows put it at y = 10.
			label_line.transform.localPosition = new Vector3(0, 280 - lineNum * 135);

			foreach (var item in JewelManager.Instance.EquipedJewelList)
			{
				JewelBaseInfo temp = JewelManager.Instance.AllJewelList[item.Key];

				EquipedJewelDic.Add(temp, (int)item.Value);
			}
			RefreshDic(EquipedJewelDic, JewelEquipedGameobjects);

			// Equipped items start 90 units below the separator, e.g. at y = -80 when there are 2
			// bag rows.
			Vector3 pos2 = new Vector3(-275, 190 - lineNum * 135, 0);

			for (int i = 0; i < JewelEquipedGameobjects.Count; i++)
			{
				JewelEquipedGameobjects[i].transform.localPosition = pos2 + new Vector3((i % 6) * 110, -(i / 6) * 135, 0);
				JewelBaseInfo jewel = JewelEquipedGameobjects[i].thisJewelInfo;
				// Equipped items open JewelDetailPopup with Type "Other" instead of joining the
				// melt list.
				Action action = delegate
				{
					MMUIManager.Instance.OpenWindow("JewelDetailPopup", MMUIHelper.Hash("Type", "Other", "JewelInfo", jewel));
				};
				JewelEquipedGameobjects[i].SetClickDelegate(action);
			}

			//隐藏对象池中对象
			for (int i = 0; i < JewelPool.Count; i++)
			{
				// Also hides widgets that RefreshDic moved into the pool during this pass.
				JewelPool[i].gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Visible widgets of each section; JewelPool holds hidden widgets that either section can
		/// reuse.
		/// </summary>
		List<JewelItemUI> JewelBagsGameobjects = new List<JewelItemUI>();
		List<JewelItemUI> JewelEquipedGameobjects = new List<JewelItemUI>();
		List<JewelItemUI> JewelPool = new List<JewelItemUI>();
		/// <summary>
		/// Widgets are matched by jewel Id. A match gets the new count and goes to the pool when
		/// that count is 0 or less. A new entry with a positive count reuses the first pooled
		/// widget or instantiates jewelItem under jewelList at 0.9 scale. The final sort fixes the
		/// order in which the caller lays widgets out.
		/// </summary>
		void RefreshDic(Dictionary<JewelBaseInfo, int> BagJewelDic, List<JewelItemUI> targetList)
		{
			foreach (var item in BagJewelDic)
			{
				JewelItemUI exist = targetList.Find(t => { return t.thisJewelInfo.Id == item.Key.Id; });
				//新型已有，刷新数量
				if (exist != null)
				{
					exist.SetJewelNum(item.Value);
					if (item.Value <= 0)
					{
						targetList.Remove(exist);
						JewelPool.Add(exist);
					}
					continue;
				}
				//否则，如果数量大于0
				else
				{
					if (item.Value <= 0) continue;
					if (JewelPool.Count > 0)
					{
						JewelItemUI jewel = JewelPool[0];
						JewelPool.Remove(jewel);
						jewel.gameObject.SetActive(true);
						jewel.SetItemInfo(item.Key, item.Value);
						targetList.Add(jewel);
						continue;
					}
					else
					{
						//初始化物品
						GameObject jewel = Instantiate(jewelItem);
						jewel.transform.parent = jewelList;
						jewel.transform.localScale = new Vector3(0.9f, 0.9f, 1);
						jewel.GetComponent<JewelItemUI>().SetItemInfo(item.Key, item.Value);
						// Adds UIDragScrollView only when the prefab lacks one, so dragging an
						// item still scrolls the list.
						if (jewel.GetComponent<UIDragScrollView>() == null)
						{
							jewel.AddComponent<UIDragScrollView>();
						}
						targetList.Add(jewel.GetComponent<JewelItemUI>());
						continue;
					}
				}
			}
			targetList.Sort(new JewelItemUI.JewelComparer());
		}

		#endregion
	}
}
