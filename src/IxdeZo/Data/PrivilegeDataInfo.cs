/*
 * Holds one VIP level's table row at run time. The diamond target and the per-day counts sit in
 * ObscuredInt fields, while the two profit rates stay plain floats.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// What one VIP level gives: the diamonds spent to reach it and its daily limits.
    /// </summary>
    public class PrivilegeDataInfo
    {
        public int ID;

        /// <summary>
        /// Total diamonds spent that reaching this level needs; a lower level has a lower target.
        /// </summary>
        public ObscuredInt TargetDiamond;

        public float OffLineProfit;

        /// <summary>
        /// This field and the other ObscuredInt counts below hold how many times a day this level
        /// allows each action, read by daily limits such as the gold buys.
        /// </summary>
        public ObscuredInt FastFightTime;

        public ObscuredInt PurchaseGoldTime;

        public ObscuredInt StageRushBuyTime;

        public ObscuredInt DungeonStageRushBuyTime;

        public ObscuredInt PvpBuyTime;

        public ObscuredInt BlackStoreRefreshTime;

        public ObscuredInt BuildTime;

        public float PurchaseGoldProfit;

        public ObscuredInt GuildStoreRefreshTime;

        public ObscuredInt DiamondPlateTime;

        public ObscuredInt ThrowTimes;

        /// <summary>
        /// Copies every field one for one with no checks. Int values become ObscuredInt by implicit
        /// conversion, so from here on each count is held obscured.
        /// </summary>
        public PrivilegeDataInfo(PrivilegeData data)
        {
            this.ID = data.ID;
            this.TargetDiamond = data.TargetDiamond;
            this.OffLineProfit = data.OffLineProfit;
            this.FastFightTime = data.FastFightTime;
            this.PurchaseGoldTime = data.PurchaseGoldTime;
            this.StageRushBuyTime = data.StageRushBuyTime;
            this.DungeonStageRushBuyTime = data.DungeonStageRushBuyTime;
            this.PvpBuyTime = data.PvpBuyTime;
            this.BlackStoreRefreshTime = data.BlackStoreRefreshTime;
            this.BuildTime = data.BuildTime;
            this.PurchaseGoldProfit = data.PurchaseGoldProfit;
            this.GuildStoreRefreshTime = data.GuildStoreRefreshTime;
            this.DiamondPlateTime = data.DiamondPlateTime;
            this.ThrowTimes = data.ThrowTimes;
        }
    }
}
