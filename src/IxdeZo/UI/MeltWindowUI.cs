/*
 * Runs the smithy window, which has two pages. The melt page shows up to six pieces of equipment
 * from the hero's bag and melts them together; the make page holds three MakeEquipItemUI offers.
 * LoadContent finds the widgets, and OnInitialize wires the buttons and subscribes EventHandler to
 * the "Data" channel. OnWindowOpen picks a page, remembers which window to return to, and fills
 * both pages plus the melt value and refresh-price labels. meltEquipList mirrors the pieces drawn
 * on the melt page and is exactly what MeltTheseEquip passes to EquipManager. Rerolls of the three
 * offers go through RefreshMakeEquipList, which raises the daily counter that prices the next
 * reroll.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class MeltWindowUI : MMUIBaseWindow
	{
		private GameObject btn_meltPage;
		private GameObject btn_makePage;
		private GameObject page_melt;
		private GameObject page_make;
		private GameObject btn_startMelt;
		private GameObject btn_back;
		private UILabel label_meltValue;

		private GameObject des_noMeltEquip;

		private Transform equipList;

		[SerializeField]
		private GameObject equipPrefab;

		private MakeEquipItemUI makeEquipItem1;
		private MakeEquipItemUI makeEquipItem2;
		private MakeEquipItemUI makeEquipItem3;

		private GameObject btn_refreshEquipToMake;
		private UILabel label_refreshPrice;
		private UILabel label_buildLeftTime;

		/// <summary>
		/// Holds "Melt" or "Make" for the page being shown. It is null before the first SelectPage,
		/// so that first call switches pages.
		/// </summary>
		private string curPage;

		/// <summary>
		/// Window to reopen on back: "Bag" opens BagWindow, and any other value opens CastleWindow.
		/// </summary>
		private string fromWindowKey;

		//数据保存
		private List<EquipInfo> meltEquipList = new List<EquipInfo>();

		/// <summary>
		/// Six slots in two rows of three. CreateEquipToMelt caps its count at six to match.
		/// </summary>
		private Vector3[] meltEquipPos = new Vector3[]
		{
			new Vector3(-166f,69f,0f),
			new Vector3(0f,69f,0f),
			new Vector3(166f,69f,0f),
			new Vector3(-166f,-81f,0f),
			new Vector3(0f,-81f,0f),
			new Vector3(166f,-81f,0f)
		};

		public void Register( string type )
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
		}

		public void Obsolete()
		{

		}

		/// <summary>
		/// Acts only while the window is active. Key "Melt" refreshes the labels, "ChangeEquip"
		/// rebuilds the melt list, and other keys are ignored.
		/// </summary>
		public void EventHandler( string key , Hashtable hash )
		{
			if (gameObject.activeSelf)
			{
				if(key == "Melt")
				{
					RefreshWindowUI();
				}

				if(key == "ChangeEquip")
				{
					CreateEquipToMelt();
				}
			}
		}

		public override void LoadContent()
		{
			base.LoadContent();

			page_melt = MMUIHelper.FindDeepChild(gameObject , "meltPage").gameObject;
			page_make = MMUIHelper.FindDeepChild(gameObject , "makePage").gameObject;

			btn_startMelt = MMUIHelper.FindDeepChild(page_melt , "btn_startMelt").gameObject;

			GameObject topButtons = MMUIHelper.FindDeepChild(gameObject , "topButton").gameObject;
			btn_makePage = MMUIHelper.FindDeepChild(topButtons , "btn_make").gameObject;
			btn_meltPage = MMUIHelper.FindDeepChild(topButtons , "btn_melt").gameObject;

			GameObject bottomButtons = MMUIHelper.FindDeepChild(gameObject , "bottomButton").gameObject;
			btn_back = MMUIHelper.FindDeepChild(bottomButtons , "btn_back").gameObject;

			label_meltValue = MMUIHelper.FindDeepChild<UILabel>(bottomButtons , "valueLabel");

			equipList = MMUIHelper.FindDeepChild(gameObject , "equipList");

			des_noMeltEquip = MMUIHelper.FindDeepChild(page_melt , "des_noEquip").gameObject;

			makeEquipItem1 = MMUIHelper.FindDeepChild<MakeEquipItemUI>(page_make,"makeEquip1");
			makeEquipItem2 = MMUIHelper.FindDeepChild<MakeEquipItemUI>(page_make,"makeEquip2");
			makeEquipItem3 = MMUIHelper.FindDeepChild<MakeEquipItemUI>(page_make,"makeEquip3");

			btn_refreshEquipToMake = MMUIHelper.FindDeepChild(page_make , "btn_refresh").gameObject;
			label_refreshPrice = MMUIHelper.FindDeepChild<UILabel>(btn_refreshEquipToMake , "valueLabel");
			label_buildLeftTime = MMUIHelper.FindDeepChild<UILabel>(gameObject , "label_buildLeftTime");
		}

		public override void OnInitialize()
		{
			base.OnInitialize();

			UIEventListener.Get(btn_makePage).onClick = SelectPage;
			UIEventListener.Get(btn_meltPage).onClick = SelectPage;

			UIEventListener.Get(btn_refreshEquipToMake).onClick = RefreshMakeEquipList;

			UIEventListener.Get(btn_startMelt).onClick = MeltTheseEquip;

			UIEventListener.Get(btn_back).onClick = BackToLastWindow;

			Register("Data");
		}

		public override void OnWindowOpen (Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen (hash, windowInfoData);

			// An unrecognised SelectPage value leaves the page from the previous opening in place.
			if(hash.ContainsKey("SelectPage"))
			{
				string selectButton = hash["SelectPage"] as string;
				if(selectButton == "Melt")
				{
					SelectPage(btn_meltPage);
				}
				else if(selectButton == "Make")
				{
					SelectPage(btn_makePage);
				}
			}
			else
			{
				SelectPage(btn_meltPage);
			}

			if(hash.ContainsKey("From"))
			{
				fromWindowKey = hash["From"] as string;
			}
			else
			{
				fromWindowKey = "Bag";
			}

			// Both pages are rebuilt here because SelectPage returns early when the requested page
			// was already current from an earlier opening.
			CreateEquipToMelt();
			RefreshWindowUI();
			SetMakePageData();

			//日志记录行为
			MonoSingleton<ServerManager>.Instance.UserBehavior("打开菜单", "铁匠铺");
		}

		public override void OnDestroy ()
		{
			// Removes the subscription made by Register("Data") in OnInitialize, so the message
			// manager stops calling into this window.
			Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy ();
		}

		private void RefreshWindowUI()
		{
			label_meltValue.text = User.Me.CurHero.MeltValue.ToString();
			label_buildLeftTime.text = string.Format("熔炼值可以用来打造出新装备。今天还可以刷新装备[52DBFDFF]{0}[-]次，每天早上5点重置，[FCBF1CFF]VIP等级[-]提升上限。" , Singleton<DailyDataManager>.Instance.LeftBuildTime.ToString());
			
			// The price depends on how many rerolls were used today. RefreshMakeEquipList
			// increments that count and calls back here, so the label shows the cost of the next
			// reroll.
			int priceOfRefreshTimes = Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.Build , (int)Singleton<DailyDataManager>.Instance.BuildTime_Num);

			// A price of zero or below shows the localized free text instead of a number.
			if(priceOfRefreshTimes <= 0)
			{
				label_refreshPrice.text = Localization.Get("free");
			}
			else
			{
				label_refreshPrice.text = priceOfRefreshTimes.ToString();
			}
		}

		private void SelectPage(GameObject button)
		{
			// Any button other than the melt tab is treated as the make tab.
			if( button == btn_meltPage)
			{
				// Clicking the tab that is already active does nothing, so its list is not
				// rebuilt.
				if( curPage == "Melt")
				{
					return;
				}

				curPage = "Melt";

				SetButtonState(btn_meltPage , true);
				SetButtonState(btn_makePage , false);

				page_melt.SetActive(true);
				page_make.SetActive(false);
				
				CreateEquipToMelt();
			}
			else
			{
				if( curPage == "Make")
				{
					return;
				}

				curPage = "Make";

				SetButtonState(btn_meltPage , false);
				SetButtonState(btn_makePage , true);

				page_melt.SetActive(false);
				page_make.SetActive(true);
				
				SetMakePageData();
			}
		}

		//方法主体---------相当于刷新列表

		//生成要熔炼的装备
		private void CreateEquipToMelt()
		{
			//清空列表
			meltEquipList.Clear();

			MMUIHelper.DestroyAllChildren(equipList);

			// At most six pieces are shown. For example, 9 in the bag gives 6, while 0 shows the
			// empty-bag note and leaves meltEquipList empty.
			int totalEquipCountInBag = Mathf.Min( 6 , User.Me.CurHero.BagEquipList.Count);

			if(totalEquipCountInBag == 0)
			{
				des_noMeltEquip.SetActive(true);

				return;
			}
			else
			{
				des_noMeltEquip.SetActive(false);
			}

			// Sorts the hero's own bag list in place, so the comparer decides which pieces fill
			// the six slots and the bag keeps that new order.
			User.Me.CurHero.BagEquipList.Sort(new EquipPointComparer());

			//创建6个 但只有存在的生成
			for(int i=0;i<totalEquipCountInBag;i++)
			{
				CreateEquipToPosition(User.Me.CurHero.BagEquipList[i] , i);

				//然后存入加入熔炼列表
				meltEquipList.Add( User.Me.CurHero.BagEquipList[i] );
			}
		}

		private void CreateEquipToPosition(EquipInfo equipInfo , int posId)
		{
			GameObject Equipment = GameObject.Instantiate(equipPrefab) as GameObject;
			Equipment.transform.SetParent(equipList);
			Equipment.transform.localScale = Vector3.one;
			Equipment.transform.localRotation = Quaternion.identity;
			// posId indexes meltEquipPos, so callers pass 0 to 5.
			Equipment.transform.localPosition =  meltEquipPos[posId];

			Equipment.GetComponent<EquipItemUI>().SetEquipItemInfo(equipInfo);
			Equipment.GetComponent<EquipItemUI>().SetDepth(20);
		}

		private void MeltTheseEquip(GameObject button)
		{
			// Nothing drawn means nothing to melt, which also covers an empty bag.
			if(meltEquipList.Count == 0)
			{
				MessageHelper.ShowShortMessage(new string[]{"没有可熔炼的装备!"});
				return;
			}

			bool contaionsNewEquip = false;
			
			foreach(EquipInfo equip in meltEquipList)
			{
				if(equip.IsNew)
				{
					contaionsNewEquip = true;
					break;
				}
			}

			//马上执行的部分
			System.Action onCancle = delegate () {

				// Despite its name, this delegate performs the melt. It runs directly when no
				// piece is new, or as the cancel choice of the confirmation. The total is read
				// from meltEquipList after MeltSomeEquip has run.
				List<EquipInfo> removedEquip = Singleton<EquipManager>.Instance.MeltSomeEquip(meltEquipList);
				
				int allMeltValue = Singleton<EquipManager>.Instance.GetTotalMeltValue(meltEquipList);

				List<string> messageList = new List<string>();

				foreach(EquipInfo equip in removedEquip)
				{
					messageList.Add(Localization.Get("getSth")+" "+equip.Name);
				}

				string meltValueResuult = "[FCBF1CFF]"+Localization.Get("getSth")+" "+Localization.Get("meltValue")+" x"+allMeltValue+"[-]";

				messageList.Add(meltValueResuult);

				Hashtable hash = MMUIHelper.Hash("MessageList" , messageList);
				Singleton<MMUIManager>.Instance.OpenWindow("ShortPopUpWindow" , hash);

				// Rebuilds the melt page from the bag as it stands after melting.
				CreateEquipToMelt();

			};

			// If any selected piece is new, the player is asked first. The confirm choice only
			// opens HeroDetailWindow and melts nothing.
			if(contaionsNewEquip)
			{
				System.Action next = delegate()
				{
					Singleton<MMUIManager>.Instance.OpenWindow("HeroDetailWindow");
				};

				MessageHelper.ShowNormalMessage("有更好的装备，是否先更换？", next,onCancle);
			}
			else
			{
				onCancle();
			}
		}
		#region 设置制作装备界面的数据
		
		//在Make 界面生成三件制作章标
		public void SetMakePageData()
		{
			//熔炼值和sortType不需要刷新 只需要生成
			makeEquipItem1.SetEquipToMake(new MakeEquipInfo(User.Me.CurHero.MakeEquipList[1] , User.Me.CurHero.MakeEquipMeltCost[1] , 500) , 1);
			// Each item reads the hero's stored offer and cost at index 1, 2 or 3 and gets that
			// same number as its slot id. A later CreateEquipToMake for the slot then regenerates
			// the matching entry.
			makeEquipItem2.SetEquipToMake(new MakeEquipInfo(User.Me.CurHero.MakeEquipList[2] , User.Me.CurHero.MakeEquipMeltCost[2] , 500) , 2);
			makeEquipItem3.SetEquipToMake(new MakeEquipInfo(User.Me.CurHero.MakeEquipList[3] , User.Me.CurHero.MakeEquipMeltCost[3] , 500) , 3);
		}

		//点击刷新按钮
		private void RefreshMakeEquipList(GameObject button)
		{
			// When no reroll is available, the click does nothing.
			if(Singleton<DailyDataManager>.Instance.IsRefreshTimeAvailable(PurchaseTimesType.Build))
			{
				makeEquipItem1.SetEquipToMake(Singleton<EquipManager>.Instance.CreateEquipToMake(1) , 1);
				makeEquipItem2.SetEquipToMake(Singleton<EquipManager>.Instance.CreateEquipToMake(2) , 2);
				makeEquipItem3.SetEquipToMake(Singleton<EquipManager>.Instance.CreateEquipToMake(3) , 3);
				
				// Incremented after the three new offers are generated. RefreshWindowUI then
				// re-reads it for the price and remaining-count text.
				Singleton<DailyDataManager>.Instance.BuildTime_Num++;

				RefreshWindowUI();
			}
		}
		#endregion

		private void BackToLastWindow(GameObject button)
		{
			// The window hides itself rather than closing through the manager, then opens its
			// return target.
			gameObject.SetActive(false);

			//通过from key打开界面
			if(fromWindowKey == "Bag")
			{
				Singleton<MMUIManager>.Instance.OpenWindow("BagWindow");
			}
			else
			{
				Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
			}
		}

		#region 辅助方法

		//按钮的状态
		private void SetButtonState(GameObject button,bool isSelect)
		{
			// The selected tab gets sprite beibao_button_1 with white text; the other tab gets
			// beibao_button_2 with text colour (134, 158, 202) out of 255.
			if(isSelect)
			{
				button.GetComponent<UISprite>().spriteName = "beibao_button_1";
				button.GetComponent<UIButton>().normalSprite = "beibao_button_1";
				button.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
			}
			else
			{
				button.GetComponent<UISprite>().spriteName = "beibao_button_2";
				button.GetComponent<UIButton>().normalSprite = "beibao_button_2";
				button.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(134 / 255f , 158 / 255f , 202 / 255f);
			}
		}
		#endregion
	}
}
