/*
 * Renders one reward slot inside a mail row. Awake caches four child widgets by name, so it must
 * run before InitialMailItem or UpdateDepth. InitialMailItem switches on the reward type to set
 * the frame sprite, icon sprite and label. Currency types use fixed sprite names plus an "x
 * amount" label, and object rewards take their names and sprites from helper classes. The
 * message-channel members mirror MailColumnUI, and EventHandler has an empty body.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class MailItemUI : MonoBehaviour
	{		
		GameObject bg;
		GameObject Edge;
		GameObject ItemLabel;
		GameObject Icon;

		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
		}

		public void Obsolete()
		{

		}

		public void EventHandler(string key, Hashtable hash)
		{
				
		}

		void Awake()
		{
			// The prefab is expected to contain children with these exact names.
			bg = MMUIHelper.FindDeepChild(gameObject, "bg").gameObject;
			Edge = MMUIHelper.FindDeepChild(gameObject, "Edge").gameObject;
			ItemLabel = MMUIHelper.FindDeepChild(gameObject, "ItemLabel").gameObject;
			Icon = MMUIHelper.FindDeepChild(gameObject, "Icon").gameObject;
		}

		// Use this for initialization
		void Start ()
		{

		}
		
		// Update is called once per frame
		void Update ()
		{

		}

		/// <summary>
		/// The background sits one above rootDepth and the frame, label and icon two above, so they
		/// draw over it: rootDepth 10 gives bg 11 and the rest 12.
		/// </summary>
		public void UpdateDepth(int rootDepth)
		{
			bg.GetComponent<UISprite>().depth = rootDepth + 1;
			Edge.GetComponent<UISprite>().depth = rootDepth + 2;
			ItemLabel.GetComponent<UILabel>().depth = rootDepth + 2;
			Icon.GetComponent<UISprite>().depth = rootDepth + 2;
		}

		/// <summary>
		/// Initials the item of the mail
		/// </summary>
		/// <param name="thisItem">This item.</param>
		public void InitialMailItem(CommonRewardData thisItem)
		{
			// A reward type with no case leaves all three widgets as they were, either the prefab
			// defaults or a previous call's values.
			switch (thisItem.RewardType)
			{
			case CommonRewardType.Gold:
				{
					Edge.GetComponent<UISprite>().spriteName = "kuang_1";
					Icon.GetComponent<UISprite>().spriteName = "ding_5_1";
					ItemLabel.GetComponent<UILabel>().text = "金币x" + thisItem.Value.ToString();
				}
			break;
			case CommonRewardType.CourageEssence:
				{
					Edge.GetComponent<UISprite>().spriteName = "kuang_1";
					Icon.GetComponent<UISprite>().spriteName = "ding_5_21";
					ItemLabel.GetComponent<UILabel>().text = "勇气精华x" + thisItem.Value.ToString();
				}
				break;
			case CommonRewardType.Diamond:
				{
					Edge.GetComponent<UISprite>().spriteName = "kuang_1";
					Icon.GetComponent<UISprite>().spriteName = "ding_5_2";
					ItemLabel.GetComponent<UILabel>().text = "钻石x" + thisItem.Value.ToString();
				}
			break;
			case CommonRewardType.Melten:
				{
					Edge.GetComponent<UISprite>().spriteName = "kuang_1";
					Icon.GetComponent<UISprite>().spriteName = "ding_5_5";
					ItemLabel.GetComponent<UILabel>().text = "熔炼值x" + thisItem.Value.ToString();
				}
			break;
			case CommonRewardType.Honour:
				{
					Edge.GetComponent<UISprite>().spriteName = "kuang_1";
					Icon.GetComponent<UISprite>().spriteName = "ding_5_3";
					ItemLabel.GetComponent<UILabel>().text = "荣誉x" + thisItem.Value.ToString();
				}
			break;
			// Item and Equip frames come from helpers instead of the fixed kuang_1 frame used by
			// currencies.
			case CommonRewardType.Item:
				ItemLabel.GetComponent<UILabel>().text = thisItem.Item.Name;
				Icon.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(thisItem.Item);
				Edge.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemFrameSpriteName(thisItem.Item);
				break;
			case CommonRewardType.Equip:
				ItemLabel.GetComponent<UILabel>().text = thisItem.Equip.Name;
				Icon.GetComponent<UISprite>().spriteName = EquipUIUtil.GetEquipSpriteName(thisItem.Equip);
				Edge.GetComponent<UISprite>().spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisItem.Equip);
				break;
			case CommonRewardType.Fashion:
				ItemLabel.GetComponent<UILabel>().text = thisItem.fashion.FaName;
				Icon.GetComponent<UISprite>().spriteName = EquipUIUtil.GetFashionSpriteName(thisItem.fashion);
				Edge.GetComponent<UISprite>().spriteName = "kuang_1";
				break;
			case CommonRewardType.FashionReward:
				// The reward only carries a reward id, so the actual fashion is looked up through
				// FashionManager and then shown like a plain Fashion reward.
				var reward = Singleton<FashionManager>.Instance.GetFashionByRewardId(thisItem.FashionReward.RewardId);
				ItemLabel.GetComponent<UILabel>().text = reward.FaName;
				Icon.GetComponent<UISprite>().spriteName = EquipUIUtil.GetFashionSpriteName(reward);
				Edge.GetComponent<UISprite>().spriteName = "kuang_1";
				break;
			// Fragments show the owner's name plus "碎片x" and the count; a whole genius shows only
			// its name.
			case CommonRewardType.GeniusFrag:
				ItemLabel.GetComponent<UILabel>().text = thisItem.Genius.Name + "碎片x" + thisItem.Value.ToString();
				Icon.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(thisItem.Genius);
				Edge.GetComponent<UISprite>().spriteName = "kuang_1";
			break;
			case CommonRewardType.Genius:
				ItemLabel.GetComponent<UILabel>().text = thisItem.Genius.Name;
				Icon.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(thisItem.Genius);
				Edge.GetComponent<UISprite>().spriteName = "kuang_1";
			break;
			// Neither pet case sets Edge, so the frame keeps whatever sprite it already has.
			case CommonRewardType.Pet:
				ItemLabel.GetComponent<UILabel>().text = thisItem.pet.PetName;
				Icon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetIconName(thisItem.pet);
			break;
			case CommonRewardType.PetFrag:
				ItemLabel.GetComponent<UILabel>().text = thisItem.pet.PetName + "碎片x" + thisItem.Value.ToString();
				Icon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetIconName(thisItem.pet);
			break;
			case CommonRewardType.GuildGold:
			    {
				    ItemLabel.GetComponent<UILabel>().text = "公会币x" + thisItem.Value.ToString();
				    Icon.GetComponent<UISprite>().spriteName = "ding_5_15";
				    Edge.GetComponent<UISprite>().spriteName = "kuang_1";
			    }
			    break;
			// Jewel takes both icon and frame from JewelUIUtil.
			case CommonRewardType.Jewel:
				ItemLabel.GetComponent<UILabel>().text = thisItem.jewel.Name;
				Icon.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(thisItem.jewel);
				Edge.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelFrameName(thisItem.jewel);
				break;
			}
		}  //InitialMailItem(CommonRewardData thisItem)
	}
}
