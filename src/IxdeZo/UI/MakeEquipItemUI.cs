/*
 * Shows one craftable equipment offer and crafts it on click. Awake looks up the child widgets and
 * hooks the icon to a detail popup. SetEquipToMake must then be called with an offer and its slot
 * id; it binds the craft button and fills every widget through RefreshUI. A successful craft
 * spends melt value and moves the item into the hero's bag. It then puts a freshly generated offer
 * for the same slot in its place, so the widget moves on to a new item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
namespace IxdeZo.UI
{
	public class MakeEquipItemUI : MonoBehaviour
	{
		//other
		UISprite eIcon;//上方的图标
		UISprite eFrame;//装备边框

		UILabel eName;//说明文字
		UILabel eLevel;//说明文字
		
		UILabel ePoint;
		UILabel meltCostValue;
		
		GameObject btn_startMake;

		GameObject isNew;
		
		private Transform baseAttriParent;
		private Transform colorAttriParent;

		#region UI Component

		//宝石面板
		JewelPanelHelper jewelPanel;
		#endregion
		[SerializeField]
		private GameObject baseAttriPrefab;
		[SerializeField]
		private GameObject colorAttriPrefab;

		/// <summary>
		/// Local positions of the base-attribute rows under baseAttriParent. The n-th non-empty
		/// attribute goes to the n-th entry, so three slots exist.
		/// </summary>
		private Vector3[] baseAttriPos = new Vector3[]
		{
			new Vector3(-69f, 69f, 0f),
			new Vector3(-69f, 38f, 0f),
			new Vector3(-69f, 7f, 0f)
		};
		
		/// <summary>
		/// Positions for the element-attribute rows: four rows below the base rows, about 32 units
		/// apart.
		/// </summary>
		private Vector3[] colorAttriPos = new Vector3[]
		{
			new Vector3(-69f, -31f, 0f),
			new Vector3(-69f, -63f, 0f),
			new Vector3(-69f, -95f, 0f),
			new Vector3(-69f, -127f, 0f)
		};

		//Target Equip
		private MakeEquipInfo ThisEquipToMakeInfo;
		private EquipInfo ThisEquipToMake;
		
		GameObject discount_spr;
		
		/// <summary>
		/// Slot number of this offer on the make page (the window passes 1 to 3). It is handed back
		/// to CreateEquipToMake so that a replacement fills the same slot.
		/// </summary>
		int posId;

		#region Game cycle

		void Awake()
		{
			LoadContent();

			// The delegate reads the ThisEquipToMake field when it runs, so the popup shows
			// whatever offer is current at click time.
			UIEventListener.Get(eIcon.gameObject).onClick = delegate(GameObject item) {
				//打开详细信息的时候 记录下打开的详细来自什么window
				Hashtable hash = MMUIHelper.Hash( "FromWindow" , "Store" , "EquipInfo" , ThisEquipToMake);
				Singleton<MMUIManager>.Instance.OpenWindow( "EquipDetailPopup" , hash);
			};


		}

		// Use this for initialization
		void Start()
		{

		}
		
		// Update is called once per frame
		void Update()
		{
		
		}

		#endregion

		#region EquipItemUI

		//给定装备记录和在列表中的位置来生成
		public void SetEquipToMake(MakeEquipInfo equipToMake , int id)
		{
			ThisEquipToMakeInfo = equipToMake;
			posId = id;
			//如果处理出现失误 建议重新生成一个
			if( ThisEquipToMakeInfo.EquipToMake == null)
			{
				// A record without equipment is replaced as a whole by a newly generated offer for
				// this slot, melt cost included.
				ThisEquipToMakeInfo = Singleton<EquipManager>.Instance.CreateEquipToMake( posId );
			}

			ThisEquipToMake = ThisEquipToMakeInfo.EquipToMake;

			//在这里统一设定好刷新UI之后要执行的回调
			UIEventListener.Get( btn_startMake ).onClick = MakeThisEquip;

			// The craft handler is set above by assignment, which replaces any earlier handler, so
			// repeated calls leave only one. RefreshUI then redraws for the new offer.
			RefreshUI();

		}

		//RefreshUsingEquipInfo
		private void RefreshUI()
		{
			eIcon.spriteName = EquipUIUtil.GetEquipSpriteName(ThisEquipToMake);
			eIcon.gameObject.GetComponent<UIButton>().normalSprite = EquipUIUtil.GetEquipSpriteName(ThisEquipToMake);
			eFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(ThisEquipToMake);

			eName.text = ThisEquipToMake.Name;
			eLevel.text = "Lv"+ThisEquipToMake.DisplayLevel;

			// The "0" format rounds to a whole number; for example, 153.6 shows as 154.
			ePoint.text = ThisEquipToMake.Point.ToString("0");

			meltCostValue.text = ThisEquipToMakeInfo.MeltValueCost.ToString();

			CreateAttriUI();

			if(ThisEquipToMake.IsNew)
			{
				isNew.SetActive(true);
			}
			else
			{
				isNew.SetActive(false);
			}

			discount_spr.SetActive(Singleton<EDActivityManager>.Instance.IsMakeEquipActivity);
			// The text is MakeDiscount times ten plus the discount character, so 0.8 shows as 8.
			// It is written even while the badge is hidden.
			MMUIHelper.FindDeepChild<UILabel>(discount_spr , "Label").text = ((Singleton<EDActivityManager>.Instance.MakeDiscount*10).ToString() + "折");

			//更新宝石的显示
			jewelPanel.SetJewels(ThisEquipToMake.JewelNum);
		}

		#endregion

		private void LoadContent()
		{
			eIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject , "eIcon");
			eFrame = MMUIHelper.FindDeepChild<UISprite>(eIcon.gameObject , "frame");
			
			eName = MMUIHelper.FindDeepChild<UILabel>(gameObject , "eName");
			eLevel = MMUIHelper.FindDeepChild<UILabel>(gameObject , "eLevel");

			ePoint = MMUIHelper.FindDeepChild<UILabel>(gameObject , "label_ePoint");
			

			meltCostValue = MMUIHelper.FindDeepChild<UILabel>(gameObject , "label_meltValue");

			btn_startMake = MMUIHelper.FindDeepChild(gameObject , "btn_startMake").gameObject;
			isNew = MMUIHelper.FindDeepChild(gameObject , "isNew").gameObject;

			baseAttriParent = MMUIHelper.FindDeepChild(gameObject , "baseAttri");
			colorAttriParent = MMUIHelper.FindDeepChild(gameObject , "colorAttri");

			discount_spr = MMUIHelper.FindDeepChild(gameObject , "discount_spr").gameObject;

			jewelPanel = MMUIHelper.FindDeepChild<JewelPanelHelper>(gameObject , "jewelPanel");
		}

		private void CreateAttriUI()
		{
			Dictionary<SLAttri, float> shortList = ThisEquipToMake.BaseAttribute.GetNonEmptyAttriList();
			int count = 0;

			// Rows from the previous item are destroyed first, so that a refresh after crafting
			// does not stack new rows over old ones.
			MMUIHelper.DestroyAllChildren(baseAttriParent);
			MMUIHelper.DestroyAllChildren(colorAttriParent);

			foreach( KeyValuePair<SLAttri, float> att in shortList)
			{
				SLAttri attri = att.Key;
				float value = att.Value;
				
				GameObject BaseAttri = GameObject.Instantiate(baseAttriPrefab) as GameObject;
				BaseAttri.transform.SetParent(baseAttriParent);
				BaseAttri.transform.localScale = Vector3.one;
				BaseAttri.transform.localRotation = Quaternion.identity;
				// count indexes the position table in the order the dictionary enumerates.
				BaseAttri.transform.localPosition =  baseAttriPos[count];
				BaseAttri.GetComponent<BaseAttriUI>().SetAttri(attri , value);
				BaseAttri.GetComponent<BaseAttriUI>().SetDepth(25);
				count++;
			}

			//--加载元素属性
			Dictionary<FLAttri, float> colorList = ThisEquipToMake.ColorAttribute.GetNonEmptyAttriList();
			
			count = 0;

			foreach(KeyValuePair<FLAttri, float> att in colorList)
			{
				FLAttri attri = att.Key;
				float value = att.Value;
				
				GameObject ColorAttri = GameObject.Instantiate(colorAttriPrefab) as GameObject;
				ColorAttri.transform.SetParent(colorAttriParent);
				ColorAttri.transform.localScale = Vector3.one;
				ColorAttri.transform.localRotation = Quaternion.identity;
				ColorAttri.transform.localPosition =  colorAttriPos[count];
				ColorAttri.GetComponent<ColorAttriUI>().SetAttri(attri , value);
				ColorAttri.GetComponent<ColorAttriUI>().SetDepth(25);
				count++;
			}
		}

		private void MakeThisEquip(GameObject button)
		{
			//检查熔炼之是否足够
			if( User.Me.CurHero.MeltValue >= ThisEquipToMakeInfo.MeltValueCost)
			{	
				// The cost is deducted before the item is added. For example, 1200 melt value and
				// a cost of 500 leave 700.
				User.Me.CurHero.MeltValue -= ThisEquipToMakeInfo.MeltValueCost;

				//日志记录行为
				MonoSingleton<ServerManager>.Instance.UserBehavior("打造装备", "消耗"+ThisEquipToMakeInfo.MeltValueCost+"点熔炼值打造了一件装备");

				User.Me.CurHero.ForceAddEquipToBag( ThisEquipToMake , true);
				MessageHelper.ShowShortMessage(new string[]{"打造成功!"});

				//马上给出一个取代的装备
				MakeEquipInfo makeEquipInfo = Singleton<EquipManager>.Instance.CreateEquipToMake(posId);

				// Calling SetEquipToMake again rebinds the button and redraws every widget for the
				// replacement offer.
				SetEquipToMake(makeEquipInfo , posId);

				//记录下数据统计
				Singleton<MessageManager>.Instance.CastEvent("Data" , "BuildAEquip");

			}
			//如果不够
			else
			{
				// When there is not enough melt value, only a message is shown and nothing
				// changes.
				MessageHelper.ShowShortMessage(new string[]{Localization.Get("notEnoughMeltValue")});
			}
		}
	}
}
