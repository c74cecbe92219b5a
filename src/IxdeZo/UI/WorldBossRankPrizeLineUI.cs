/*
 * Shows one row of the world-boss rank reward table: a rank text and two reward slots, each with
 * an icon, a frame and an amount. Awake finds the child objects and attaches click handlers to
 * both frames. Init stores the reward record and picks, for each slot, which of three icon objects
 * to show and which sprites they use, based on the slot's reward type string. A frame click later
 * rebuilds a CommonRewardData from the stored record and opens a reward tip, so the handlers read
 * whatever record Init last stored.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    /// <summary>
    /// XLua attributes: Hotfix lets the methods be replaced by Lua patches, and LuaCallCSharp makes
    /// the class callable from Lua.
    /// </summary>
    [Hotfix]
    [LuaCallCSharp]
    public class WorldBossRankPrizeLineUI : MonoBehaviour
    {
        /// <summary>
        /// Holds the rank text label for the row.
        /// </summary>
        private GameObject insLabel;
        /// <summary>
        /// Of prize1Icon, item1Icon and jewel1Icon, Init enables just one per reward type; prize1K
        /// is the slot's frame and click target, and prize1Label shows the amount.
        /// </summary>
        private GameObject prize1Icon;
        private GameObject jewel1Icon;
        private GameObject item1Icon;
        private GameObject prize1K;
        private GameObject prize1Label;

        /// <summary>
        /// Slot 2 widgets, used the same way as the slot 1 set above.
        /// </summary>
        private GameObject prize2Icon;
        private GameObject jewel2Icon;
        private GameObject item2Icon;
        private GameObject prize2K;
        private GameObject prize2Label;

        /// <summary>
        /// Background shown only on odd row indices to stripe the list.
        /// </summary>
        private GameObject bg;

        /// <summary>
        /// Set by Init and read later by both click handlers.
        /// </summary>
        private WorldBossRankRewardData thisReward;

        private void Awake()
        {
            LoadContent();
        }

        private void LoadContent()
        {
            insLabel = MMUIHelper.FindDeepChild(gameObject, "insLabel").gameObject;
            prize1Icon = MMUIHelper.FindDeepChild(gameObject, "prize1Icon").gameObject;
            jewel1Icon = MMUIHelper.FindDeepChild(gameObject, "jewel1Icon").gameObject;
            item1Icon = MMUIHelper.FindDeepChild(gameObject, "item1Icon").gameObject;
            prize1K = MMUIHelper.FindDeepChild(gameObject, "prize1K").gameObject;
            prize1Label = MMUIHelper.FindDeepChild(gameObject, "prize1Label").gameObject;

            prize2Icon = MMUIHelper.FindDeepChild(gameObject, "prize2Icon").gameObject;
            jewel2Icon = MMUIHelper.FindDeepChild(gameObject, "jewel2Icon").gameObject;
            item2Icon = MMUIHelper.FindDeepChild(gameObject, "item2Icon").gameObject;
            prize2K = MMUIHelper.FindDeepChild(gameObject, "prize2K").gameObject;
            prize2Label = MMUIHelper.FindDeepChild(gameObject, "prize2Label").gameObject;

            bg = MMUIHelper.FindDeepChild(gameObject, "bg").gameObject;

            // Clicks go to the frame objects, not the icons, so the whole frame acts as the
            // button.
            UIEventListener.Get(prize1K).onClick = ShowPrize1;
            UIEventListener.Get(prize2K).onClick = ShowPrize2;
        }


        /// <summary>
        /// Maps RewardType1 to a CommonRewardType; the string "honor" maps to Honour, and item and
        /// jewel rewards also pass their definition looked up by RewardID1.
        /// </summary>
        private void ShowPrize1(GameObject button)
        {
            // Fallback used when RewardType1 matches none of the cases, so an unrecognised type
            // shows a tip for 100 gold.
            var data = new CommonRewardData(CommonRewardType.Gold, 100);
            switch (thisReward.RewardType1)
            {
                case "diamond":
                    data = new CommonRewardData(CommonRewardType.Diamond, thisReward.RewardNum1);
                    break;
                case "guildGold":
                    data = new CommonRewardData(CommonRewardType.GuildGold, thisReward.RewardNum1);
                    break;
                case "gold":
                    data = new CommonRewardData(CommonRewardType.Gold, thisReward.RewardNum1);
                    break;
                case "honor":
                    data = new CommonRewardData(CommonRewardType.Honour, thisReward.RewardNum1);
                    break;
                case "item":
                    // The item definition is taken from ItemManager by RewardID1, the same key
                    // Init uses to pick the slot's sprites.
                    data = new CommonRewardData(CommonRewardType.Item,
                        ItemManager.Instance.AllItemDic[thisReward.RewardID1], thisReward.RewardNum1);
                    break;
                case "jewel":
                    // The jewel definition is indexed by RewardID1 in JewelManager.AllJewelList.
                    data = new CommonRewardData(CommonRewardType.Jewel,
                        JewelManager.Instance.AllJewelList[thisReward.RewardID1], thisReward.RewardNum1);
                    break;
                case "courageEssence":
                    data = new CommonRewardData(CommonRewardType.CourageEssence,
                        thisReward.RewardNum1);
                    break;
            }

            // The tip is shown on every click, with either a matched reward or the fallback.
            RewardHelper.ShowCommonRewardTips(data);
        }

        /// <summary>
        /// Same mapping as ShowPrize1, reading the RewardType2, RewardNum2 and RewardID2 fields of
        /// the stored record.
        /// </summary>
        private void ShowPrize2(GameObject button)
        {
            // Same 100-gold fallback for an unmatched RewardType2.
            var data = new CommonRewardData(CommonRewardType.Gold, 100);
            switch (thisReward.RewardType2)
            {
                case "diamond":
                    data = new CommonRewardData(CommonRewardType.Diamond, thisReward.RewardNum2);
                    break;
                case "guildGold":
                    data = new CommonRewardData(CommonRewardType.GuildGold, thisReward.RewardNum2);
                    break;
                case "gold":
                    data = new CommonRewardData(CommonRewardType.Gold, thisReward.RewardNum2);
                    break;
                case "honor":
                    data = new CommonRewardData(CommonRewardType.Honour, thisReward.RewardNum2);
                    break;
                case "item":
                    data = new CommonRewardData(CommonRewardType.Item,
                        ItemManager.Instance.AllItemDic[thisReward.RewardID2], thisReward.RewardNum2);
                    break;
                case "jewel":
                    data = new CommonRewardData(CommonRewardType.Jewel,
                        JewelManager.Instance.AllJewelList[thisReward.RewardID2], thisReward.RewardNum2);
                    break;
                case "courageEssence":
                    data = new CommonRewardData(CommonRewardType.CourageEssence,
                        thisReward.RewardNum2);
                    break;
            }

            // The tip is shown on every click, with either a matched reward or the fallback.
            RewardHelper.ShowCommonRewardTips(data);
        }

        /// <summary>
        /// Must run after Awake, since it writes into the widgets LoadContent found; i is the row
        /// index and only affects the background.
        /// </summary>
        public void Init(WorldBossRankRewardData data, int i)
        {
            // Stored first so the item and jewel cases below, and later clicks, read this record.
            thisReward = data;

            // Rank is already a string and is shown unchanged.
            insLabel.GetComponent<UILabel>().text = data.Rank;

            // C# remainder keeps the sign, so i = 3 gives 1 and shows the background, while i = 4
            // gives 0 and i = -1 gives -1, both leaving it hidden.
            bg.SetActive(false);
            if (i % 2 == 1)
                bg.SetActive(true);

            // Currency types show the generic icon with a fixed sprite and frame; item and jewel
            // types hide it and take both icon and frame sprites from the definition found by
            // RewardID1. A type matching no case leaves the icons and frame as they were.
            switch (data.RewardType1)
            {
                case "gold":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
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
                // thisReward equals data here, because it was assigned at the top of Init.
                case "item":
                    prize1Icon.SetActive(false);
                    item1Icon.SetActive(true);
                    jewel1Icon.SetActive(false);
                    item1Icon.GetComponent<UISprite>().spriteName =
                        ItemUIUtil.GetItemSpriteName(
                            ItemManager.Instance.AllItemDic[thisReward.RewardID1]);

                    prize1K.GetComponent<UISprite>().spriteName =
                        ItemUIUtil.GetItemFrameSpriteName(
                            ItemManager.Instance.AllItemDic[thisReward.RewardID1]);
                    break;
                case "jewel":
                    prize1Icon.SetActive(false);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(true);
                    jewel1Icon.GetComponent<UISprite>().spriteName =
                        JewelUIUtil.GetJewelSpriteName(JewelManager.Instance
                            .AllJewelList[thisReward.RewardID1]);

                    prize1K.GetComponent<UISprite>().spriteName =
                        JewelUIUtil.GetJewelFrameName(
                            JewelManager.Instance.AllJewelList[thisReward.RewardID1]);
                    break;
                case "courageEssence":
                    prize1Icon.SetActive(true);
                    item1Icon.SetActive(false);
                    jewel1Icon.SetActive(false);
                    prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_21";
                    prize1K.GetComponent<UISprite>().spriteName = "kuang_5";
                    break;
            }

            // Written for every reward type; for example RewardNum1 = 50 gives "x50".
            prize1Label.GetComponent<UILabel>().text = "x" + data.RewardNum1;

            // Slot 2 uses the same type-to-sprite mapping as slot 1, keyed by RewardType2 and
            // RewardID2.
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
                // Item icon and frame both come from the item definition looked up by RewardID2.
                case "item":
                    prize2Icon.SetActive(false);
                    item2Icon.SetActive(true);
                    jewel2Icon.SetActive(false);
                    item2Icon.GetComponent<UISprite>().spriteName =
                        ItemUIUtil.GetItemSpriteName(
                            ItemManager.Instance.AllItemDic[thisReward.RewardID2]);

                    prize2K.GetComponent<UISprite>().spriteName =
                        ItemUIUtil.GetItemFrameSpriteName(
                            ItemManager.Instance.AllItemDic[thisReward.RewardID2]);

                    break;
                // Jewel icon and frame both come from the jewel definition looked up by RewardID2.
                case "jewel":
                    prize2Icon.SetActive(false);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(true);
                    jewel2Icon.GetComponent<UISprite>().spriteName =
                        JewelUIUtil.GetJewelSpriteName(JewelManager.Instance
                            .AllJewelList[thisReward.RewardID2]);

                    prize2K.GetComponent<UISprite>().spriteName =
                        JewelUIUtil.GetJewelFrameName(
                            JewelManager.Instance.AllJewelList[thisReward.RewardID2]);
                    break;
                case "courageEssence":
                    prize2Icon.SetActive(true);
                    item2Icon.SetActive(false);
                    jewel2Icon.SetActive(false);
                    prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_21";
                    prize2K.GetComponent<UISprite>().spriteName = "kuang_5";
                    break;
            }

            // Written for every reward type, in the same "x" form as the slot 1 amount.
            prize2Label.GetComponent<UILabel>().text = "x" + data.RewardNum2;
        }
    }
}
