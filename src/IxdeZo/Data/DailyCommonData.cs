/*
 * Two serializable records of per-day integer counters with no logic. The short one holds
 * remaining stage, dungeon and PvP counts. The save record adds purchase, refresh and usage
 * tallies for further features.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using ObscuredFix;
using ObscuredFix.EncryptionFix;

namespace IxdeZo.Data
{
    [Serializable]
    public class DailyCommonData
    {
        public int LeftStageRushTime;
        public int LeftDungeonStageRushTime;
        public int PvpTime;
    }

    /// <summary>
    /// Public fields are serialized under their names as written, so renaming one changes the saved
    /// shape.
    /// </summary>
    [Serializable]
    public class DailyCommonSaveData
    {
        public int LeftStageRushTime;
        public int LeftDungeonStageRushTime;
        public int StageRushBuyTime_Num;
        public int DungeonStageRushBuyTime_Num;
        public int PvpBuyTimes_Num;
        public int LeftPvpRushTime;
        public int BlackStoreTimes_Num;
        public int BuildTime_Num;
        public int FastFightTime_Num;
        public int PurchaseGoldTime_Num;
        public int RefreshPetTime_num;
        public int PetDrawingOnceTimes;
        public int GuildTaskRefreshTimes;
        public int GuildStoreRefreshTime;
        public int DressStoreRefreshTime;
        public int WorldStoreRefreshTime;
    }
}
