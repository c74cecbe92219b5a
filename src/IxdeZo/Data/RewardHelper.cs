using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Builds rewards and hands them to the player's hero.
    /// </summary>
    public static class RewardHelper
    {
        /// <summary>
        /// The reward whose tips were asked for last. The tips popup belongs to the UI framework,
        /// which opens it from here once it is in the build.
        /// </summary>
        public static CommonRewardData LastTipsReward { get; private set; }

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
                    hero.Diamond += value;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "Diamond");
                    break;
                case CommonRewardType.Honour:
                    hero.CurrentHonour += value;
                    hero.TotalHonour += value;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "CurrentHonourChange");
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
                default:
                    Debug.LogWarning("RewardHelper: " + reward.RewardType + " rewards from " + sourceType + " are not handed out yet");
                    return;
            }
            User.Me.Save();
        }

        public static void ShowCommonRewardTips(CommonRewardData reward)
        {
            LastTipsReward = reward;
            Debug.Log("RewardHelper: tips for " + reward.RewardType + " " + (int)reward.RewardID + " x" + (int)reward.Value);
        }
    }
}
