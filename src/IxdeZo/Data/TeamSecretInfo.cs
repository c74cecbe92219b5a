/*
 * Holds one team secret dungeon: static config copied from TeamStageData plus per-player progress
 * (current layer, boss, boss level and finish flags). Progress round-trips through SecretSaveData
 * via GetSecretSaveData and LoadSaveData, with the ObscuredInt fields converting to and from plain
 * ints. ResetSecret clears the progress but keeps HasAllPass.
 */
#region using

using UnityExtension;

#endregion

using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// Config row whose fields the TeamSecretInfo(TeamStageData) constructor copies; the two drop
    /// ids become ObscuredInt there.
    /// </summary>
    [Serializable]
    public class TeamStageData
    {
        public int ID;
        public int OpenLevel;
        public int TotalLayer;
        public string SecretTitle;
        public int EggDropId;
        public int GiftDropId;
    }

    /// <summary>
    /// Plain-int snapshot of progress, written by GetSecretSaveData and read back by LoadSaveData.
    /// </summary>
    public class SecretSaveData
    {
        public int ID;
        public int CurrentLayer;
        public int BossID;
        public int BossLevel;
        public bool IsFinished;
        public bool HasAllPass;
        
    }

    /// <summary>
    /// 地图副本
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class TeamSecretInfo 
    {
        /// <summary>
        /// 副本编号
        /// </summary>
        public int ID;

        /// <summary>
        /// 解锁等级
        /// </summary>
        public int OpenLevel;

        /// <summary>
        /// 层数
        /// </summary>
        public int TotalLayer;

        /// <summary>
        /// 层抬头
        /// </summary>
        public string SecretTitle;

        /// <summary>
        /// 蛋掉落ID
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt EggDropId;

        /// <summary>
        /// 礼包掉落ID
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt GiftDropId;

        public string TotalBossId;

        /// <summary>
        /// 当前层数
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt CurrentLayer;
        /// <summary>
        /// 通过此怪物可以开启下一层
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt CurrentBossID;
        /// <summary>
        /// 怪物等级
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt CurrentBossLevel;

        /// <summary>
        /// 是否有未完成的
        /// </summary>
        public bool IsFinished;

        /// <summary>
        /// 全部通关标志
        /// </summary>
        public bool HasAllPass;

        /// <summary>
        /// Copies config only, so progress stays at its defaults (layer 0, boss 0, flags false)
        /// until LoadSaveData or SetBossIDandLevel sets it.
        /// </summary>
        public TeamSecretInfo(TeamStageData data)
        {
            this.ID = data.ID;
            this.OpenLevel = data.OpenLevel;
            this.TotalLayer = data.TotalLayer;

            this.SecretTitle = data.SecretTitle;

            this.EggDropId = data.EggDropId;
            this.GiftDropId = data.GiftDropId;
        }

        public TeamSecretInfo()
        {
            
        }

        public TeamSecretInfo GetCopy()
        {
            // MemberwiseClone makes a shallow copy: value fields are duplicated, while the string
            // fields point to the same instances.
            TeamSecretInfo tDungeonInfo = (TeamSecretInfo)this.MemberwiseClone();
            return tDungeonInfo;
        }

        public void SetBossIDandLevel(int bossId,int bossLevel)
        {
            this.CurrentBossID = bossId;
            this.CurrentBossLevel = bossLevel;
        }

        public SecretSaveData GetSecretSaveData()
        {
            SecretSaveData data = new SecretSaveData();
            data.ID = ID;
            data.CurrentLayer = CurrentLayer;
            data.BossID = CurrentBossID;
            data.BossLevel = CurrentBossLevel;
            data.IsFinished = IsFinished;
            data.HasAllPass = HasAllPass;
            return data;
        }

        public void LoadSaveData(SecretSaveData data)
        {
            this.CurrentLayer = data.CurrentLayer;
            this.CurrentBossID = data.BossID;
            this.CurrentBossLevel = data.BossLevel;
            this.IsFinished = data.IsFinished;
            this.HasAllPass = data.HasAllPass;
        }

        public void ResetSecret()
        {
            // Progress goes back to zero, but HasAllPass is not touched, so an all-pass flag
            // survives a reset.
            this.CurrentBossID = 0;
            this.CurrentBossLevel = 0;
            this.CurrentLayer = 0;
            this.IsFinished = false;
        }
        public string ToString()
        {
            string tempStr = string.Empty;
            // Joins the title, a space, the layer and the 层 suffix: title X at layer 3 gives "X
            // 3层".
            tempStr += SecretTitle + " " + CurrentLayer.ToString()+"层";

            return tempStr;
        }
    }
}
