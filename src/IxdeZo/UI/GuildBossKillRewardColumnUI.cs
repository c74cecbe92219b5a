using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// One guild boss kill prize in the loot popup; claimable once the guild has beaten the boss of
    /// that level.
    /// </summary>
    public class GuildBossKillRewardColumnUI : BossKillRewardColumnUI
    {
        public void InitializeMailColumn(GuildBossData data, bool isAvailable)
        {
            Show(data.LevelID, GuildBossLootPopupUI.KillRewards(data), GuildDataManager.Instance.BossKillPrizeRecordList,
                "击败第" + data.LevelID.ToString() + "个首领", isAvailable);
        }
    }
}
