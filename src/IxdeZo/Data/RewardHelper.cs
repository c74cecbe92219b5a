using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Builds rewards and hands them to the player's hero.
    /// </summary>
    public static class RewardHelper
    {
        public static CommonRewardData GetCommonReward(CommonRewardType rewardType, int rewardId, int value)
        {
            return new CommonRewardData(rewardType, rewardId, value);
        }

        /// <summary>
        /// Opens the chest popup on a won stage chest; it opens on a click or by itself.
        /// </summary>
        public static void ShowStageChest(EDStageChestInfo chest)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("GeniusChestPopup", FensaVel.UI.MMUIHelper.Hash("StageChest", chest));
        }

        public static void GetReward(List<CommonRewardData> rewardList, RewardSourceType sourceType)
        {
            if (rewardList == null)
            {
                return;
            }
            foreach (CommonRewardData reward in rewardList)
            {
                GetReward(reward, sourceType);
            }
        }

        public static void GetReward(CommonRewardData reward, RewardSourceType sourceType)
        {
            HeroInfo hero = User.Me.CurHero;
            int value = reward.Value;
            switch (reward.RewardType)
            {
                case CommonRewardType.Gold:
                    hero.Gold += value;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
                    break;
                case CommonRewardType.Diamond:
                    hero.AddDiamond(value);
                    break;
                case CommonRewardType.Honour:
                    hero.CurrentHonour += value;
                    hero.TotalHonour += value;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "CurrentHonourChange");
                    Singleton<MessageManager>.Instance.CastEvent("Data", "TotalHonourChange");
                    break;
                case CommonRewardType.GeniusFrag:
                    hero.AddGeniusFrag(reward.RewardID, value);
                    hero.SaveGeniusData();
                    break;
                case CommonRewardType.Genius:
                    hero.AddGenius(reward.RewardID, value);
                    break;
                case CommonRewardType.Item:
                    Singleton<ItemManager>.Instance.AddItem(reward.RewardID, value);
                    break;
                case CommonRewardType.PetFrag:
                    Singleton<PetManager>.Instance.AddPetFrag(reward.RewardID, value);
                    break;
                case CommonRewardType.Pet:
                    Singleton<PetManager>.Instance.AddPet(reward.RewardID);
                    break;
                case CommonRewardType.Equip:
                    // Gained while the bag has room: a grade the fight settings sell is sold.
                    if (!hero.IsBagFull)
                    {
                        Singleton<EquipManager>.Instance.GainEquip(reward.Equip);
                    }
                    break;
                case CommonRewardType.Jewel:
                    Singleton<JewelManager>.Instance.AddJewel(reward.RewardID, value);
                    Singleton<JewelManager>.Instance.Save();
                    Singleton<MessageManager>.Instance.CastEvent("Data", "JewelChange");
                    break;
                case CommonRewardType.Fashion:
                    hero.AddFashionToBag(Singleton<FashionManager>.Instance.GetFashionByRewardId(reward.RewardID));
                    break;
                case CommonRewardType.GuildGold:
                    // The server keeps guild gold, as for donations; its answer brings the new sum.
                    Singleton<GuildDataManager>.Instance.AddGuildGold(value);
                    break;
                default:
                    Debug.LogWarning("RewardHelper: " + reward.RewardType + " rewards from " + sourceType + " are not handed out yet");
                    return;
            }
            User.Me.Save();
        }

        /// <summary>
        /// Opens the tips of one reward: its name, how many the hero holds and what it is.
        /// </summary>
        public static void ShowCommonRewardTips(CommonRewardData reward)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("EDCommonTipsPopup", FensaVel.UI.MMUIHelper.Hash("ThisReward", reward));
        }
    

        /// <summary>
        /// Opens the pet egg (type "PetEgg") or gift box popup with the rewards it gave.
        /// </summary>
        public static void ShowPetChest(List<CommonRewardData> rewardList, string type)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("PetEggPopup", FensaVel.UI.MMUIHelper.Hash("RewardList", rewardList, "Type", type));
        }

        /// <summary>
        /// Shows what a pet draw gave; callBack runs when the popup closes, retry draws again.
        /// </summary>
        public static void ShowPetDrawingPopUp(List<CommonRewardData> rewardList, System.Action callBack, System.Action retry)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("PetDrawingRewardPopup", FensaVel.UI.MMUIHelper.Hash("RewardList", rewardList, "CallBack", callBack, "Retry", retry));
        }

        /// <summary>
        /// Where a pet item comes from: the source tips of the item.
        /// </summary>
        public static void ShowPetSource(ItemInfo item)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("SourceTipsPopup", FensaVel.UI.MMUIHelper.Hash("ItemInfo", item, "CanBuy", true));
        }

        /// <summary>
        /// Puts an instantiated prefab under parent with the given scale and local position.
        /// </summary>
        public static GameObject AddPrefab(Transform parent, GameObject go, Vector3 scale, Vector3 position)
        {
            go.transform.parent = parent;
            go.transform.localScale = scale;
            go.transform.localPosition = position;
            return go;
        }

        /// <summary>
        /// Shows what the rewards gave, one line each ("获得 Diamond x100").
        /// </summary>
        /// <summary>
        /// Shows the rewards in the reward popup, one icon each with name and count.
        /// </summary>
        public static void ShowCommonRewardPopup(List<CommonRewardData> rewardList, float delay, float offset)
        {
            ShowCommonRewardPopup(rewardList, null);
        }

        public static void ShowCommonRewardPopup(List<CommonRewardData> rewardList)
        {
            ShowCommonRewardPopup(rewardList, null);
        }

        public static void ShowCommonRewardPopup(CommonRewardData[] rewards)
        {
            ShowCommonRewardPopup(new List<CommonRewardData>(rewards), null);
        }

        /// <summary>Shows the rewards; onClose runs when the popup is closed.</summary>
        public static void ShowCommonRewardPopup(List<CommonRewardData> rewardList, System.Action onClose)
        {
            FensaVel.UI.MMUIManager.Instance.OpenWindow("CommonRewardPopup", FensaVel.UI.MMUIHelper.Hash("rewardList", rewardList, "onClose", onClose));
        }

        private static List<ChooseRewardItemData> chooseRewardRows;

        /// <summary>
        /// Opens the choice of a choice box: its rewards come from the ChooseRewardItemData rows
        /// of the item (one of them for a choice box, one kind many times for a many-choice box).
        /// </summary>
        public static void ShowChooseReward(ItemInfo item)
        {
            if (chooseRewardRows == null)
            {
                chooseRewardRows = new List<ChooseRewardItemData>();
                JsonHelper.LoadJson_ListFromAB("ChooseRewardItemData", chooseRewardRows);
            }
            List<CommonRewardData> rewardList = new List<CommonRewardData>();
            foreach (ChooseRewardItemData row in chooseRewardRows)
            {
                if (row.Id == item.ID)
                {
                    rewardList.Add(GetCommonReward((CommonRewardType)System.Enum.Parse(typeof(CommonRewardType), row.RewardType), row.RewardId, row.RewardNum));
                }
            }
            string window = item.ThisItemType == ItemType.ManyChooseBox ? "ChooseManyRewardPopup" : "ChooseRewardPopup";
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow(window, FensaVel.UI.MMUIHelper.Hash("ItemInfo", item, "RewardList", rewardList));
        }

        /// <summary>
        /// Spends cost of the currency when the hero has that much and says true; otherwise shows
        /// that it is too few and spends nothing.
        /// </summary>
        public static bool IsCostAvailable(UsedItemType costType, int cost, string reason, IxviVexDataLog.ConsumeChangeType changeType)
        {
            HeroInfo hero = User.Me.CurHero;
            switch (costType)
            {
                case UsedItemType.Diamond:
                    if (hero.Diamond < cost)
                    {
                        MessageHelper.ShowShortMessage(new string[] { "钻石不足！" });
                        return false;
                    }
                    hero.AddDiamond(-cost);
                    IxviVexDataLog.LogConsumeMoney(IxviVexDataLog.MoneyType.Diamond, cost, hero.Diamond, changeType, reason);
                    break;
                case UsedItemType.Gold:
                    if (hero.Gold < cost)
                    {
                        MessageHelper.ShowShortMessage(new string[] { "金币不足！" });
                        return false;
                    }
                    hero.Gold -= cost;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
                    IxviVexDataLog.LogConsumeMoney(IxviVexDataLog.MoneyType.Gold, cost, hero.Gold, changeType, reason);
                    break;
                case UsedItemType.PetCoin:
                    if (!Singleton<ItemManager>.Instance.UseItem(PetStoreManager.PetCoinItemId, cost))
                    {
                        MessageHelper.ShowShortMessage(new string[] { "宠物币不足！" });
                        return false;
                    }
                    break;
                case UsedItemType.Fashion:
                    if (!Singleton<ItemManager>.Instance.UseItem(DressStoreManager.FashionCoinItemId, cost))
                    {
                        MessageHelper.ShowShortMessage(new string[] { "时装币不足！" });
                        return false;
                    }
                    break;
                default:
                    Debug.LogWarning("RewardHelper: paying with " + costType + " is not handled yet");
                    return false;
            }
            User.Me.Save();
            return true;
        }

        /// <summary>
        /// Logs the gold and diamonds that the rewards handed out, with why.
        /// </summary>
        public static void RewardFigureOut(string reason, List<CommonRewardData> rewardList, IxviVexDataLog.ChangeType changeType)
        {
            HeroInfo hero = User.Me.CurHero;
            foreach (CommonRewardData reward in rewardList)
            {
                if (reward.RewardType == CommonRewardType.Diamond)
                {
                    IxviVexDataLog.LogMoney(IxviVexDataLog.MoneyType.Diamond, reward.Value, hero.Diamond, changeType, reason);
                }
                else if (reward.RewardType == CommonRewardType.Gold)
                {
                    IxviVexDataLog.LogMoney(IxviVexDataLog.MoneyType.Gold, reward.Value, hero.Gold, changeType, reason);
                }
            }
        }

        public static void RewardFigureOut(string reason, IxviVexDataLog.ChangeType changeType, params CommonRewardData[] rewards)
        {
            RewardFigureOut(reason, new List<CommonRewardData>(rewards), changeType);
        }

        /// <summary>Makes the object a button (a UIButton and a collider to click), if it is not one yet.</summary>
        public static void AddButtonEvent(GameObject go)
        {
            if (go.GetComponent<UIButton>() == null)
            {
                go.AddComponent<UIButton>();
            }
            if (go.GetComponent<BoxCollider>() == null)
            {
                go.AddComponent<BoxCollider>();
            }
        }

        /// <summary>
        /// Makes a reward's icon a button that shows the reward's tips.
        /// </summary>
        public static void AddButtonEvent(GameObject go, CommonRewardData reward)
        {
            AddButtonEvent(go);
            UIEventListener.Get(go).onClick = delegate(GameObject btn)
            {
                ShowCommonRewardTips(reward);
            };
        }
    }
}
