/*
 * Renders one row of the guild boss rank reward list: a rank text, a striped background and two
 * prize slots, each with an icon, a clickable frame and an "x" count label. Awake caches the child
 * objects by name. Init then stores the reward record and sets up both slots from its type
 * strings. Clicking a slot's frame builds a CommonRewardData from that same stored record and
 * hands it to RewardHelper for a tips popup. Slot 1 and slot 2 run identical logic against the
 * record's ...1 and ...2 fields, and Init must run before any click because the click handlers
 * read the stored record.
 */
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
	using XLua;

	/// <summary>
	/// XLua attributes: Hotfix marks the class for Lua hotfix injection and LuaCallCSharp generates
	/// bindings so Lua code can call it.
	/// </summary>
	[Hotfix]
	[LuaCallCSharp]
    public class GuildBossRankPrizeLine : MonoBehaviour
    {
        /// <summary>
        /// Looked up once by name in LoadContent. For each known reward type, Init shows exactly
        /// one of a slot's generic icon, item icon and jewel icon, and the K object is the frame
        /// sprite that also takes clicks.
        /// </summary>
        private GameObject insLabel;
        private GameObject prize1Icon;
        private GameObject jewel1Icon;
        private GameObject item1Icon;
        private GameObject prize1K;
        private GameObject prize1Label;
        private GameObject prize2Icon;
        private GameObject jewel2Icon;
        private GameObject item2Icon;
        private GameObject prize2K;
        private GameObject prize2Label;
        private GameObject bg;

        /// <summary>
        /// Record from the latest Init call, read again by ShowPrize1 and ShowPrize2 on click; it
        /// is null until Init runs.
        /// </summary>
        private GuildBossRankRewardData thisReward;

        void Awake()
        {
            // Init dereferences these cached objects, so the lookup has to happen before it.
            LoadContent();
        }

        private void LoadContent()
        {
            insLabel = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "insLabel").gameObject;
            prize1Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize1Icon").gameObject;
            jewel1Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "jewel1Icon").gameObject;
            item1Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "item1Icon").gameObject;
            prize1K = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize1K").gameObject;
            prize1Label = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize1Label").gameObject;
            prize2Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize2Icon").gameObject;
            jewel2Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "jewel2Icon").gameObject;
            item2Icon = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "item2Icon").gameObject;
            prize2K = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize2K").gameObject;
            prize2Label = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "prize2Label").gameObject;
            bg = FensaVel.UI.TELSAFENHelper.FindDeepChild(gameObject, "bg").gameObject;

            // Only the two frame objects get click handlers; icons and labels register none here.
            UIEventListener.Get(prize1K).onClick = ShowPrize1;
            UIEventListener.Get(prize2K).onClick = ShowPrize2;
        }

        /// <summary>
        /// Maps RewardType1 to a CommonRewardType and pairs it with RewardNum1. Item and jewel
        /// types also pass the definition fetched by RewardID1 from the item dictionary or jewel
        /// list. Example: type "honor" with RewardNum1 = 50 yields (Honour, 50).
        /// </summary>
        private void ShowPrize1(GameObject button)
        {
            // Fallback when RewardType1 matches no case: a Gold reward of 100, a fixed value not
            // taken from the record.
            CommonRewardData _rewardData = new CommonRewardData(CommonRewardType.Gold, 100);
            switch (thisReward.RewardType1)
            {
                case "diamond":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Diamond, thisReward.RewardNum1);
                    break;
                }
                case "guildGold":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.GuildGold, thisReward.RewardNum1);
                    break;
                }
                case "gold":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Gold, thisReward.RewardNum1);
                    break;
                }
                // The record's "honor" string maps to the enum member spelled Honour.
                case "honor":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Honour, thisReward.RewardNum1);
                    break;
                }
                case "item":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Item, ItemManager.Instance.AllItemDic[thisReward.RewardID1],thisReward.RewardNum1);
                    break;
                }
                case "jewel":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Jewel, JewelManager.Instance.AllJewelList[thisReward.RewardID1],thisReward.RewardNum1);
                    break;
                }
            }
            // Reached on every click, including the fallback case.
            RewardHelper.ShowCommonRewardTips(_rewardData);
        }

        /// <summary>
        /// Same mapping as ShowPrize1 but reads RewardType2, RewardNum2 and RewardID2; an unmatched
        /// type likewise falls back to Gold 100.
        /// </summary>
        private void ShowPrize2(GameObject button)
        {
            CommonRewardData _rewardData = new CommonRewardData(CommonRewardType.Gold, 100);
            switch (thisReward.RewardType2)
            {
                case "diamond":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Diamond, thisReward.RewardNum2);
                    break;
                }
                case "guildGold":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.GuildGold, thisReward.RewardNum2);
                    break;
                }
                case "gold":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Gold, thisReward.RewardNum2);
                    break;
                }
                case "honor":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Honour, thisReward.RewardNum2);
                    break;
                }
                case "item":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Item, ItemManager.Instance.AllItemDic[thisReward.RewardID2],thisReward.RewardNum2);
                    break;
                }
                case "jewel":
                {
                    _rewardData = new CommonRewardData(CommonRewardType.Jewel, JewelManager.Instance.AllJewelList[thisReward.RewardID2],thisReward.RewardNum2);
                    break;
                }
            }
            RewardHelper.ShowCommonRewardTips(_rewardData);
        }

        /// <summary>
        /// Stores the record, writes the rank text and sets the stripe from the row index, then
        /// configures each slot by type. Currency types show the generic icon with a fixed icon and
        /// frame sprite pair, while item and jewel types fetch their definition by RewardID and
        /// take both sprites from ItemUIUtil or JewelUIUtil.
        /// </summary>
        public void Init(GuildBossRankRewardData data, int i)
        {
            thisReward = data;
            insLabel.GetComponent<UILabel>().text = data.Rank;
            // Hidden first, then shown only for odd i, so alternate rows are striped: i = 3 gives
            // 3 % 2 == 1 and shows it, while i = 4 hides it. A negative odd i gives -1 in C# and
            // stays hidden.
            bg.SetActive(false);
            if (i % 2 == 1)
            {
                bg.SetActive(true);
            }
            // A type matching no case leaves slot 1's icons and frame sprite as they were, though
            // the count label below is still written.
            switch (data.RewardType1)
            {
                case "gold":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
                    // Fixed sprite names per currency; diamond and guildGold use the same frame
                    // sprite.
                    prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_1";
                    prize1K.GetComponent<UISprite>().spriteName = "kuang_5";
                    break;
                case "diamond":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
                    prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_2";
                    prize1K.GetComponent<UISprite>().spriteName = "kuang_1";
                    break;
                case "honor":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
                    prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_3";
                    prize1K.GetComponent<UISprite>().spriteName = "kuang_4";
                    break;
                case "guildGold":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
                    prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_15";
                    prize1K.GetComponent<UISprite>().spriteName = "kuang_1";
                    break;
                case "item":
                    prize1Icon.SetActive(false);
                    item1Icon.SetActive(true);
                    jewel1Icon.SetActive(false);
                    // Icon and frame both come from the same item definition, fetched by RewardID1
                    // for each call.
                    item1Icon.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(ItemManager.Instance.AllItemDic[thisReward.RewardID1]);
                    prize1K.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemFrameSpriteName(ItemManager.Instance.AllItemDic[thisReward.RewardID1]);
                    break;
                case "jewel":
                    prize1Icon.SetActive(false);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(true);
                    jewel1Icon.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(JewelManager.Instance.AllJewelList[thisReward.RewardID1]);
                    prize1K.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelFrameName(JewelManager.Instance.AllJewelList[thisReward.RewardID1]);
                    break;
            }

            // Written for every type, e.g. RewardNum1 = 200 gives "x200".
            prize1Label.GetComponent<UILabel>().text = "x" + data.RewardNum1;

            // Slot 2 repeats slot 1's mapping against RewardType2 and RewardID2. Adding a reward
            // type means changing both switches here and both ShowPrize methods together.
            switch (data.RewardType2)
            {
                case "gold":
                    prize2Icon.SetActive(true);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(false);
                    prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_1";
                    prize2K.GetComponent<UISprite>().spriteName = "kuang_5";
                    break;
                case "diamond":
                    prize2Icon.SetActive(true);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(false);
                    prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_2";
                    prize2K.GetComponent<UISprite>().spriteName = "kuang_1";
                    break;
                case "honor":
                    prize2Icon.SetActive(true);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(false);
                    prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_3";
                    prize2K.GetComponent<UISprite>().spriteName = "kuang_4";
                    break;
                case "guildGold":
                    prize2Icon.SetActive(true);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(false);
                    prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_15";
                    prize2K.GetComponent<UISprite>().spriteName = "kuang_1";
                    break;
                case "item":
                    prize2Icon.SetActive(false);
                    item2Icon.SetActive(true);
                    jewel2Icon.SetActive(false);
                    item2Icon.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(ItemManager.Instance.AllItemDic[thisReward.RewardID2]);
                    prize2K.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemFrameSpriteName(ItemManager.Instance.AllItemDic[thisReward.RewardID2]);
                    break;
                case "jewel":
                    prize2Icon.SetActive(false);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(true);
                    jewel2Icon.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(JewelManager.Instance.AllJewelList[thisReward.RewardID2]);
                    prize2K.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelFrameName(JewelManager.Instance.AllJewelList[thisReward.RewardID2]);
                    break;
            }

            prize2Label.GetComponent<UILabel>().text = "x" + data.RewardNum2;
        }
    }

}
