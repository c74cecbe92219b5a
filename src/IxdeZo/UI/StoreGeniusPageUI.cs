/*
 * Runs the talent store page. Awake finds the child widgets, wires the back button and the two
 * draw buttons, and subscribes EventHandler to "Data" messages. When one of four keys arrives
 * while the page is active, RefreshUI rewrites both draw buttons, the remaining-draw text and the
 * friend-coin count from GeniusStoreManager, the item counts and the activity discount. A draw
 * click goes through ShakeHand first; its callback runs the draw and hands the rewards to
 * ShowDraw.
 */
using System;
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class StoreGeniusPageUI : MonoBehaviour {
		#region private vars
		/// <summary>
		/// Widget references filled once by LoadContent; RefreshUI and the click handlers rely on
		/// Awake having run it first.
		/// </summary>
		UILabel label_goldTimes;
		UILabel ownedNum;
		GameObject btn_back;
		GameObject btn_goldOnce;
		GameObject gold_once_label_diamond;
		GameObject gold_once_label_item;
		UILabel label_goldOnce;
		GameObject goldOnce_new;
		GameObject btn_gldTence;
		GameObject gold_tence_label_diamond;
		GameObject gold_tence_label_item;
		UILabel label_goldTence;
		UISprite goldOnceSpriteIcon;
		UISprite spriteIcon;
		GameObject discount_spr;
		GameObject FreeGenius_Soft;
		GameObject goldTence_new;
		#endregion private vars
		/// <summary>
		/// Awake passes "Data", which is the only type OnDestroy removes.
		/// </summary>
		public void Register(string type){
			Singleton<MessageManager>.Instance.AddListener (this.EventHandler, type);
		}

		public void Obsolete(){
		}

		/// <summary>
		/// Refreshes only while this GameObject is active and only for the four listed keys; the
		/// hashtable is ignored, so a hidden page keeps its old text until a later matching
		/// message.
		/// </summary>
		public void EventHandler(string key, Hashtable hash){
			if (this.gameObject.activeSelf == true) {
				if(key == "GoldOnce" || key == "GoldTence" || key == "FriendCoin" || key == "ItemChange"){
					RefreshUI();
				}  
			}
		}

		void Awake(){
			LoadContent ();
			// Closes the store and reopens the window named in StoreWindowUI.sourceWindowKey, or
			// "CastleWindow" when it is empty; the key is cleared after use so a later back press
			// falls back to the castle.
			UIEventListener.Get (btn_back).onClick = delegate(GameObject obj) {
				Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("StoreWindow");
				if(string.IsNullOrEmpty(StoreWindowUI.sourceWindowKey))
				{
					Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("CastleWindow");
				}else
				{
					Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow(StoreWindowUI.sourceWindowKey);
					StoreWindowUI.sourceWindowKey = string.Empty;
				}
			};
			// Both draws wait for the server's handshake, as the pet draws do.
			UIEventListener.Get (btn_goldOnce).onClick = delegate(GameObject btn) {
				// The handshake argument b is ignored; GoldOnce runs only inside this callback and
				// its reward list goes to ShowDraw.
				Singleton<GeniusStoreManager>.Instance.ShakeHand (b => ShowDraw (Singleton<GeniusStoreManager>.Instance.GoldOnce ()), btn);
			};
			UIEventListener.Get (btn_gldTence).onClick = delegate(GameObject btn) {
				Singleton<GeniusStoreManager>.Instance.ShakeHand (b => ShowDraw (Singleton<GeniusStoreManager>.Instance.GoldTence ()), btn);
			};
			Register ("Data");
		}

		/// <summary>
		/// A draw that went through plays the opening effect, then shows the talents it gave.
		/// </summary>
		void ShowDraw (System.Collections.Generic.List<CommonRewardData> rewards) {
			if (rewards != null) {
				// The popup opens only from the callback given to OpenStoreGeniusSpine; a null
				// list skips both.
				Singleton<SpineManager>.Instance.OpenStoreGeniusSpine (() => RewardHelper.ShowCommonRewardPopup (rewards));
			}
		}

		public void LoadContent () {
			label_goldTimes = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_goldTimes");
			ownedNum = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "ownedNum");
			btn_back = FensaVel.UI.MMUIHelper.FindDeepChild (this.gameObject, "btn_back").gameObject;
			btn_goldOnce = FensaVel.UI.MMUIHelper.FindDeepChild (this.gameObject, "btn_goldOnce").gameObject;
			label_goldOnce = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_goldOnce");
			// These children are searched under their own button because both buttons hold
			// children with the same names, such as "haveNew" and "label_diamond".
			goldOnce_new = FensaVel.UI.MMUIHelper.FindDeepChild (btn_goldOnce, "haveNew").gameObject;
			btn_gldTence = FensaVel.UI.MMUIHelper.FindDeepChild (this.gameObject, "btn_goldTence").gameObject;
			discount_spr = FensaVel.UI.MMUIHelper.FindDeepChild (btn_gldTence, "discount_spr").gameObject;
			label_goldTence = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_goldTence");
			FreeGenius_Soft = FensaVel.UI.MMUIHelper.FindDeepChild (this.gameObject, "FreeGenius_Soft").gameObject;
			goldTence_new = FensaVel.UI.MMUIHelper.FindDeepChild (btn_gldTence, "haveNew").gameObject;

			spriteIcon = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(btn_gldTence, "spriteIcon");
			goldOnceSpriteIcon = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(btn_goldOnce, "onceSpriteIcon");
			gold_once_label_diamond = FensaVel.UI.MMUIHelper.FindDeepChild(btn_goldOnce, "label_diamond").gameObject;
			gold_once_label_item = FensaVel.UI.MMUIHelper.FindDeepChild(btn_goldOnce, "label_item").gameObject;
			gold_tence_label_diamond = FensaVel.UI.MMUIHelper.FindDeepChild(btn_gldTence, "label_diamond").gameObject;
			gold_tence_label_item = FensaVel.UI.MMUIHelper.FindDeepChild(btn_gldTence, "label_item").gameObject;
		}

		public void RefreshUI () {
            // The badge shows only during the talent activity; its label is GeniusDiscount times
            // ten followed by 折, so 0.75 reads 7.5折.
            discount_spr.SetActive(Singleton<EDActivityManager>.Instance.IsInGeniusActivity);
            MMUIHelper.FindDeepChild<UILabel>(discount_spr, "Label").text = (Singleton<EDActivityManager>.Instance.GeniusDiscount*10).ToString()+"折";
            // The single draw picks a state in order: today's free draw, then a held item keyed 43
            // in AllItemDic showing its count, then the CommonData price; only the free state
            // lights the "new" marker.
            if (Singleton<GeniusStoreManager>.Instance.IsTodayFree)
                {
					label_goldOnce.text = Localization.Get("free");
					goldOnceSpriteIcon.spriteName = "ding_5_2";
					gold_once_label_diamond.SetActive(true);
					gold_once_label_item.SetActive(false);
                    goldOnce_new.gameObject.SetActive(true);
                }
                else if (User.Me.CurHero.ItemInfoList[Singleton<IxdeZo.Data.ItemManager>.Instance.AllItemDic[43]] > 0)
                {
					goldOnceSpriteIcon.spriteName = "ding_5_7_2";
					gold_once_label_diamond.SetActive(false);
					gold_once_label_item.SetActive(true);
                    label_goldOnce.text = User.Me.CurHero.ItemInfoList[Singleton<IxdeZo.Data.ItemManager>.Instance.AllItemDic[43]].ToString();
                    goldOnce_new.gameObject.SetActive(false);
                }
                else
                {
					goldOnceSpriteIcon.spriteName = "ding_5_2";
					gold_once_label_diamond.SetActive(true);
					gold_once_label_item.SetActive(false);
                    label_goldOnce.text = Singleton<CommonData>.Instance.GoldOncePrice.ToString();
                    goldOnce_new.gameObject.SetActive(false);
                }
                // Same order for the ten draw, with IsTenFreeGet false as the free state and the
                // item keyed 19, whose icon comes from ItemUIUtil; the paid price comes from
                // GeniusStoreManager.
                if (!Singleton<GeniusStoreManager>.Instance.IsTenFreeGet)
                {
					spriteIcon.spriteName = "ding_5_2";
					gold_tence_label_diamond.SetActive(true);
					gold_tence_label_item.SetActive(false);
                    label_goldTence.text = Localization.Get("free");
                }
                else if (User.Me.CurHero.ItemInfoList[Singleton<IxdeZo.Data.ItemManager>.Instance.AllItemDic[19]] > 0)
                {
                    spriteIcon.spriteName = ItemUIUtil.GetItemSpriteName(Singleton<IxdeZo.Data.ItemManager>.Instance.AllItemDic[19]);
                    label_goldTence.text = User.Me.CurHero.ItemInfoList[Singleton<IxdeZo.Data.ItemManager>.Instance.AllItemDic[19]].ToString();
					gold_tence_label_diamond.SetActive(false);
					gold_tence_label_item.SetActive(true);
                }
                else
                {
                    spriteIcon.spriteName = "ding_5_2";
					gold_tence_label_diamond.SetActive(true);
					gold_tence_label_item.SetActive(false);
                    label_goldTence.text = Singleton<GeniusStoreManager>.Instance.GoldTencePrice.ToString();
                }
                // Zero remaining shows the "getGenius" text; otherwise the count is prefixed, so 3
                // gives "3" followed by the "drawingTips" text.
                if (Singleton<GeniusStoreManager>.Instance.GoldLeftTimes == 0)
                {
                    label_goldTimes.text = Localization.Get("getGenius");
                }
                else
                {
                    label_goldTimes.text = Singleton<GeniusStoreManager>.Instance.GoldLeftTimes.ToString() + Localization.Get("drawingTips");
                }
                ownedNum.text = User.Me.CurHero.FriendCoin.ToString();
                // Badge and marker follow the same flag as the ten-draw free state, showing while
                // IsTenFreeGet is false.
                FreeGenius_Soft.SetActive(!Singleton<GeniusStoreManager>.Instance.IsTenFreeGet);
                goldTence_new.SetActive(!Singleton<GeniusStoreManager>.Instance.IsTenFreeGet);
		}

		void OnDestroy(){
			Singleton<MessageManager>.Instance.RemoveListener (this.EventHandler, "Data");
		}
	}
}
