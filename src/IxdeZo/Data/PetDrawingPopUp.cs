/*
 * Shows a reward popup: it lays the given rewards out in a grid, plays a sound and effects, and
 * offers quit and retry buttons. LoadContent finds the child widgets and OnInitialize wires the
 * buttons to them. OnWindowOpen reads its inputs from the hashtable, hides the buttons, sizes the
 * layout through RefreshUI and SetPrice, and schedules ShowReward. After the 0.3 second delay,
 * ShowReward builds each entry through GenerateReward. NeedRotate is shared state: it is set on
 * open and cleared by Retry or by the first close that fires ShowCallBack, so that callback runs
 * at most once per opening and never after a retry.
 */
namespace IxdeZo.Data {

using IxdeZo.UI;
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PetDrawingPopUp : MMUIBaseWindow {
	/// <summary>
	/// True from window open until ShowCallBack has run or Retry was pressed; OnWindowClose checks
	/// it so the callback is not invoked twice.
	/// </summary>
	private bool NeedRotate;
	private GameObject btn_quit;
	private GameObject btn_retry;
	private GameObject bg_title;
	private UISprite sprite_icon;
	private UILabel label_des;
	private UILabel label_price;
	private UILabel label_petCoin;
	private Transform label_tips;
	private Transform rewardPanel;
	public AudioClip AC;
	public GameObject GeniusEffect;
	public GameObject ShowEffect;
	public UISprite tip_type;
	private string RewardType;
	/// <summary>
	/// Grid origin and cell spacing used by GenerateReward, which places five entries per row.
	/// </summary>
	public float StartX;
	public float StartY;
	public float DistanceX;
	public float DistanceY;
	/// <summary>
	/// Both actions come from the open hashtable and keep their previous value if a later opening
	/// omits the key.
	/// </summary>
	private Action ShowCallBack;
	private Action RetryAction;

	private List<CommonRewardData> RewardList;
	public GameObject common;
	public GameObject equip;
	public GameObject genius;
	public GameObject item;
	public GameObject fashion;
	public GameObject pet;

	/// <summary>
	/// Relies on LoadContent having already assigned btn_quit and btn_retry, because the listeners
	/// are attached to those objects.
	/// </summary>
	public override void OnInitialize(){
		base.OnInitialize();
		// Closing goes through the window manager by name, which leads to OnWindowClose and so
		// possibly to ShowCallBack.
		UIEventListener.Get(btn_quit).onClick = delegate(GameObject go) {
			Singleton<MMUIManager>.Instance.CloseWindow("PetDrawingRewardPopup");
		};
		UIEventListener.Get(btn_retry).onClick = Retry;
	}

	public override void LoadContent(){
		this.btn_quit = MMUIHelper.FindDeepChild(this.gameObject,"btn_quit").gameObject;
		this.bg_title = MMUIHelper.FindDeepChild(this.gameObject,"title_bg").gameObject;
		this.btn_retry = MMUIHelper.FindDeepChild(this.gameObject,"btn_retry").gameObject;
		// The price, icon and description widgets are searched under the retry button only, not
		// the whole window.
		this.label_price = MMUIHelper.FindDeepChild<UILabel>(this.btn_retry, "label_price");
		this.sprite_icon = MMUIHelper.FindDeepChild<UISprite>(this.btn_retry, "sprite_icon");
		this.label_des = MMUIHelper.FindDeepChild<UILabel>(this.btn_retry, "label_des");
		this.rewardPanel = MMUIHelper.FindDeepChild(this.gameObject,"rewardPanel");

		this.label_tips = MMUIHelper.FindDeepChild(this.gameObject,"label_tips");
		this.label_petCoin = MMUIHelper.FindDeepChild<UILabel>(this.gameObject,"label_petCoin");
		this.tip_type = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "tip_type");
	}

	public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData){
		base.OnWindowOpen(hash, windowInfoData);
		// The tips label and both buttons stay hidden until ShowReward reveals them after the
		// delay.
		label_tips.gameObject.SetActive(false);
		NeedRotate = true;
		btn_quit.SetActive(false);
		btn_retry.SetActive(false);
		// rewardPanel is reused across openings, so entries from the previous reward list are
		// destroyed first.
		MMUIHelper.DestroyAllChildren(rewardPanel);
		// Each key is optional; a missing key leaves the field as it was after an earlier opening,
		// since nothing resets it here.
		if(hash.Contains("RewardList")){
			RewardList = hash["RewardList"] as List<CommonRewardData>;
		}
		if(hash.Contains("Retry")){
			RetryAction = hash["Retry"] as Action;
		}
		if(hash.Contains("CallBack")){
			ShowCallBack = hash["CallBack"] as Action;
		}

		if(hash.Contains("RewardType")){
			RewardType = hash["RewardType"].ToString();
		}
		RefreshUI(RewardList.Count);
		// Invoke calls ShowReward by name after 0.3 seconds, giving the background height tween
		// started in RefreshUI time to begin first.
		Invoke("ShowReward",0.3f);
	}

	public override void OnWindowClose(Hashtable hash){
		base.OnWindowClose(hash);
		if(ShowCallBack != null && NeedRotate == true){
			ShowCallBack();
			NeedRotate = false;
		}
	}

	private void ShowReward(){
		// The AudioSource is added on first use and reused on later openings.
		if(null == gameObject.GetComponent<AudioSource>()){
			gameObject.AddComponent<AudioSource>();
		}
		btn_quit.SetActive(true);
		btn_retry.SetActive(true);
		label_tips.gameObject.SetActive(true);
		AudioSource AS = gameObject.GetComponent<AudioSource>();
		AS.clip = AC;
		AS.Play();
		// A lone reward is moved to the panel centre instead of its grid cell; with several
		// rewards each keeps the grid position GenerateReward gave it.
		if(RewardList.Count == 1){
			GameObject reward = GenerateReward(RewardList[0], 0);
			reward.transform.localPosition = Vector3.zero;
			GameObject Effect = UnityEngine.Object.Instantiate(ShowEffect) as GameObject;
			GameObject Prefab = RewardHelper.AddPrefab(reward.transform, Effect, Vector3.one, Vector3.zero);
			// The show effect gets a RenderQueueModifier targeting the reward's UIWidget with type
			// BACK, so its render queue is set relative to that widget.
			var renderModifier = Prefab.AddComponent<RenderQueueModifier>();
			renderModifier.m_target = reward.GetComponent<UIWidget>();
			renderModifier.m_type = RenderQueueModifier.RenderType.BACK;
		}else{
			for(int i = 0 ; i < RewardList.Count ; i++){
				GameObject reward = GenerateReward(RewardList[i], i);
				GameObject Effect = UnityEngine.Object.Instantiate(ShowEffect) as GameObject;
				GameObject Prefab = RewardHelper.AddPrefab(reward.transform, Effect, Vector3.one, Vector3.zero);
				var renderModifier = Prefab.AddComponent<RenderQueueModifier>();
				renderModifier.m_target = reward.GetComponent<UIWidget>();
				renderModifier.m_type = RenderQueueModifier.RenderType.BACK;
			}
		}
	}

	/// <summary>
	/// NeedRotate is cleared before calling the close handler, so ShowCallBack is skipped and only
	/// RetryAction runs.
	/// </summary>
	private void Retry(GameObject btn){
		NeedRotate = false;
		OnWindowClose(new Hashtable());
		if(RetryAction != null){
			RetryAction();
		}
	}

	/// <summary>
	/// Only exactly 10 rewards gets the tall layout; any other count uses the short one. For
	/// example, 10 gives a background height of 600 with buttons at y -240, while 3 gives 450 with
	/// buttons at y -157.
	/// </summary>
	private void RefreshUI(int rewardNum) {
		var bg = MMUIHelper.FindDeepChild<TweenHeight>(this.gameObject,"bg");
		// Resetting here and calling PlayForward at the end replays the height tween from its
		// start value to the new target.
		bg.ResetToBeginning();
		if(rewardNum == 10){
			bg.to = 600;
			rewardPanel.transform.localPosition = new Vector3(0,24,0);
			label_tips.transform.localPosition = new Vector3(-52,-175,0);
			btn_retry.transform.localPosition = new Vector3(-115,-240);
			btn_quit.transform.localPosition = new Vector3(115,-240);
			label_des.text = "再来10次";
			SetPrice(10);
		}else{
			bg.to = 450;
			rewardPanel.transform.localPosition = new Vector3(0,68,0);
			label_tips.transform.localPosition = new Vector3(-52,-73,0);
			btn_retry.transform.localPosition = new Vector3(-115,-157);
			btn_quit.transform.localPosition = new Vector3(115,-157);
			label_des.text = "再来1次";
			SetPrice(1);
		}
		// Only the exact string "PetActivity" selects item 32 for the tip sprite; any other value,
		// including one left unset, uses item 22.
		if(RewardType == "PetActivity"){
			tip_type.spriteName = ItemUIUtil.GetItemName(Singleton<ItemManager>.Instance.AllItemDic[32]);
		}else{
			tip_type.spriteName = ItemUIUtil.GetItemName(Singleton<ItemManager>.Instance.AllItemDic[22]);
		}
		// Shows the reward count, e.g. "x10" for a ten-reward draw.
		label_petCoin.text = "x"+rewardNum.ToString();

		bg.PlayForward();
	}

	/// <summary>
	/// Activity draws always show the activity manager's price. Other draws show the count of item
	/// 29 (ten) or item 28 (one) with its own icon when the player holds any, and otherwise fall
	/// back to the drawing manager's price.
	/// </summary>
	private void SetPrice(int num){
		if(num == 10){
			if(RewardType == "PetActivity"){
				sprite_icon.spriteName = "ding_5_2";
				label_price.text = Singleton<PetActivityManager>.Instance.TencePrice.ToString();
			}else{
				if(Singleton<ItemManager>.Instance.GetItemNumById(29) > 0){
					sprite_icon.spriteName = "ding_5_14";
					label_price.text = Singleton<ItemManager>.Instance.GetItemNumById(29).ToString();
				}else{
					sprite_icon.spriteName = "ding_5_2";
					label_price.text = Singleton<PetDrawingManager>.Instance.PetTencePrice.ToString();
				}
			}
		}else{
			if(RewardType == "PetActivity"){
				sprite_icon.spriteName = "ding_5_2";
				label_price.text = Singleton<PetActivityManager>.Instance.OncePrice.ToString();
			}else{
				if(Singleton<ItemManager>.Instance.GetItemNumById(28) > 0){
					sprite_icon.spriteName = "ding_5_13";
					label_price.text = Singleton<ItemManager>.Instance.GetItemNumById(28).ToString();
				}else{
					sprite_icon.spriteName = "ding_5_2";
					label_price.text = Singleton<PetDrawingManager>.Instance.PetOncePrice.ToString();
				}
			}
			
		}
	}



	/// <summary>
	/// Instantiates the prefab matching the reward type under rewardPanel at a grid cell from index
	/// i. For example, i = 7 gives column 7 % 5 = 2 and row 7 / 5 = 1, so the position is (StartX +
	/// 2·DistanceX, StartY − DistanceY). Unlisted types return null.
	/// </summary>
	private GameObject GenerateReward(CommonRewardData theReward, int i) {
		switch (theReward.RewardType) {
		case CommonRewardType.Gold:
		case CommonRewardType.Diamond:
		case CommonRewardType.Honour:
		case CommonRewardType.Melten:
			GameObject common_reward = (GameObject) UnityEngine.Object.Instantiate(this.common);
			// Assigning transform.parent keeps the world transform, which is why local scale,
			// position and rotation are set explicitly afterwards.
			common_reward.transform.parent = this.rewardPanel;
			common_reward.transform.localScale = Vector3.one;
			common_reward.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			common_reward.transform.localEulerAngles = Vector3.zero;
			common_reward.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			return common_reward;
		case CommonRewardType.Equip:
			GameObject equip_reward = (GameObject) UnityEngine.Object.Instantiate(this.equip);
			equip_reward.transform.parent = this.rewardPanel;
			equip_reward.transform.localScale = Vector3.one;
			equip_reward.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			equip_reward.transform.localEulerAngles = Vector3.zero;
			equip_reward.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			return equip_reward;
		case CommonRewardType.GeniusFrag:
			GameObject genius_reward = (GameObject) UnityEngine.Object.Instantiate(this.genius);
			genius_reward.transform.parent = this.rewardPanel;
			genius_reward.transform.localScale = Vector3.one;
			genius_reward.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			genius_reward.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			return genius_reward;
		case CommonRewardType.Item:
			GameObject item_reward = (GameObject) UnityEngine.Object.Instantiate(this.item);
			item_reward.transform.parent = this.rewardPanel;
			item_reward.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			item_reward.transform.localScale = Vector3.one;
			item_reward.transform.localEulerAngles = Vector3.zero;
			item_reward.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			return item_reward;
		case CommonRewardType.Fashion:
			GameObject fashion_item = (GameObject) UnityEngine.Object.Instantiate(fashion);
			fashion_item.transform.parent = this.rewardPanel;
			fashion_item.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			fashion_item.transform.localEulerAngles = Vector3.zero;
			fashion_item.transform.localScale = Vector3.one;
			// Fashion rewards are filled through FashionItemUI from theReward.fashion rather than
			// through IRewardSet.
			fashion_item.GetComponent<FashionItemUI>().SetFashionItemInfo(theReward.fashion);
			return fashion_item;
		case CommonRewardType.Pet:
			var petGo = (GameObject) UnityEngine.Object.Instantiate(this.pet);
			petGo.transform.parent = this.rewardPanel;
			petGo.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			petGo.transform.localScale = Vector3.one;
			petGo.transform.localEulerAngles = Vector3.zero;
			petGo.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			// Whole pets also get the GeniusEffect placed behind the entry's widget; pet fragments
			// below reuse the pet prefab without that effect.
			var GeniusEffectGo = (GameObject)UnityEngine.Object.Instantiate(GeniusEffect);
			RewardHelper.AddPrefab(petGo.transform, GeniusEffectGo, Vector3.one, Vector3.zero);
			var renderModifier = GeniusEffectGo.AddComponent<RenderQueueModifier>();
			renderModifier.m_target = petGo.GetComponent<UIWidget>();
			renderModifier.m_type = RenderQueueModifier.RenderType.BACK;
			return petGo;
		case CommonRewardType.PetFrag:
			GameObject petFrag = (GameObject) UnityEngine.Object.Instantiate(this.pet);
			petFrag.transform.parent = this.rewardPanel;
			petFrag.transform.localPosition = new Vector3(this.StartX + i % 5 * this.DistanceX, this.StartY - i / 5 * this.DistanceY, 0f);
			petFrag.transform.localScale = Vector3.one;
			petFrag.transform.localEulerAngles = Vector3.zero;
			petFrag.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
			return petFrag;
		default:
			return null;
		}
	}
}

}
