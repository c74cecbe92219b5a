/*
 * Builds a world boss level's kill prizes from its data row. It hands them, the boss kill prize
 * record list and a caption naming the level to the base Show.
 */
using System;
using System.Collections.Generic;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// One world boss kill prize in the loot popup; claimable once the boss of that level is down.
    /// </summary>
    public class WorldBossKillRewardColumnUI : BossKillRewardColumnUI
    {
        public void InitializeMailColumn(WorldBossData data, bool isAvailable)
        {
            List<CommonRewardData> rewardDataList = new List<CommonRewardData>();
            // A prize slot whose value is 0 is left out, so a row yields zero, one or two rewards.
            // Its type text must name a CommonRewardType, or Enum.Parse throws.
            if (data.PrizeValue1 != 0)
            {
                rewardDataList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType1), data.PrizeID1, data.PrizeValue1));
            }
            if (data.PrizeValue2 != 0)
            {
                rewardDataList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType2), data.PrizeID2, data.PrizeValue2));
            }
            Show(data.LevelID, rewardDataList, WorldBossManager.Instance.BossKillPrizeRecordList,
                "击败第" + data.LevelID.ToString() + "层首领", isAvailable);
        }
    }
}
