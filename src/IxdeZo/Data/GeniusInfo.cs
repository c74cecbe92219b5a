/*
 * Represents one talent: fixed values copied from a GeniusData row, plus a current level and an
 * equipped flag that change during play. Display text, bonus value, fight power and fragment costs
 * are not stored; they are computed from the current level and lookups in GeniusManager. The
 * GeniusData constructor turns enum names and a comma-separated source list into typed values. The
 * save-data constructor copies everything from the entry with the same Id in
 * GeniusManager.AllGeniusList, so that list must already be filled. Unlock and LevelUp take
 * fragments from the current hero, change the level, save and log the action.
 */
using System;
using System.Collections.Generic;
using IxdeZo.DataInterface;
using UnityEngine;
using IxdeZo.Manager;
using CodeStage.AntiCheat.ObscuredTypes;
using XLua;

/// <summary>
/// Defines class GeniusInfo. 天赋的数据类
/// </summary>
namespace IxdeZo.Data
{
    [LuaCallCSharp(GenFlag.No)]
    [Hotfix(HotfixFlag.Stateless)]
    public class GeniusInfo : IGeniusData
    {

        /// <summary>
        /// 天赋来源字符串，逗号分隔
        /// </summary>
        public string SourcesString;

        #region Data

        /// <summary>
        /// 天赋获得需要的个数
        /// </summary>
        public ObscuredInt RequestNum;

        /// <summary>
        /// 天赋赠送的个数
        /// </summary>
        public ObscuredInt GiftNum;

        /// <summary>
        /// 帮会贡献
        /// </summary>
        public ObscuredInt GuildGoldGet;

        /// <summary>
        /// 获取强化石等物品的type
        /// </summary>
        public List<GeniusSourceType> SourceList = new List<GeniusSourceType>();

        /// <summary>
        /// 天赋名称 值类型 string
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 天赋ID 值类型 int 不可更改
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// 天赋类型
        /// 威力型、均衡型、辅助型 无母版属性
        /// </summary>
        public GeniusOccupationType GeniusOccupationType { get; private set; }

        /// <summary>
        /// 文字描述英雄型、骑士型、刺客型 无母版属性
        /// </summary>
        public string GeniusBaseDes { get; private set; }

        /// <summary>
        ///  天赋详细描述
        /// </summary>
        public string GeniusDisplayDes
        {
            get
            {
                if (TheGeniusType == GeniusType.MagicGuardConvert || TheGeniusType == GeniusType.PhysicalDefenceConvert)
                {
                    // The two convert types show two figures scaled from the same bonus: a bonus
                    // of 0.1 gives "20%" for #value1# and "30%" for #value2#, because the "0%"
                    // format multiplies by 100.
                    return GeniusBaseDes.Replace("#value1#", ((float)BonusFinalValue * 2).ToString("0%")).Replace("#value2#", ((float)BonusFinalValue * 3).ToString("0%"));
                }
                else if (TheGeniusType == GeniusType.MasterCollect)
                {
                    // MasterCollect shows the raw number with one decimal, so 2.5 is shown as
                    // "2.5" rather than as a percentage.
                    return GeniusBaseDes.Replace("#value#", BonusFinalValue.ToString("0.0"));
                }
                else
                {
                    // Every other type is shown as a percentage: a bonus of 0.15 becomes "15%".
                    return GeniusBaseDes.Replace("#value#", BonusFinalValue.ToString("0%"));
                }

            }
        }

        /// <summary>
        ///  天赋功能类型
        /// </summary>
        public GeniusType TheGeniusType { get; private set; }

        /// <summary>
        ///  等级压制量，在dic取值
        /// </summary>
        public ObscuredInt GeniusFightPower
        {
            get
            {
                // Grows in step with the level, so a locked talent at level 0 has zero fight
                // power. The per-level factor is looked up by QualityLevel in GeniusManager.
                return CurrentLevel * Singleton<GeniusManager>.Instance.GeniusFightPowerDic[QualityLevel];
            }
        }

        /// <summary>
        /// 基础值 共用天赋初始公式  EffectValue + （等级 - 1） * DevelopValue
        /// </summary>
        public ObscuredFloat BonusBaseValue { get; private set; }

        /// <summary>
        /// 基础值 共用天赋成长公式  EffectValue + （等级 - 1） * DevelopValue
        /// </summary> 
        public ObscuredFloat BonusDeltaValue { get; private set; }

        /// <summary>
        /// 雇用花费--升级花费，雇用通用，天赋品质级别
        /// </summary>
        public ObscuredInt QualityLevel { get; private set; }

        /// <summary>
        ///  雇用花费--升级花费，雇用通用,获得后开始点亮等级 
        /// </summary>
        public ObscuredInt InitLevel { get; private set; }

        /// <summary>
        /// 雇用花费--升级花费，雇用通用
        /// </summary>
        public ObscuredInt GoldPrice { get; private set; }

        /// <summary>
        /// 雇用花费--升级花费，雇用通用
        /// </summary>
        public ObscuredInt DiamondPrice { get; private set; }

        /// <summary>
        /// 更换天赋转为碎片数 无母版属性
        /// </summary>
        public ObscuredInt ChangeFragNum { get; private set; }

        /// <summary>
        /// 天赋权重，用于排序
        /// </summary>
        public int Weight { get; private set; }

        /// <summary>
        ///  天赋的文字介绍
        /// </summary>
        public string CommonDescribe { get; private set; }

        /// <summary>
        /// 天赋首次掉出关卡
        /// </summary>
        public int FirstOccurStage { get; private set; }

        /// <summary>
        /// GeniusSaveData对应的数据结构
        /// </summary>
        /// <returns></returns>
        public GeniusSaveData GetSaveData()
        {
            // Only the Id, level and equipped flag are needed to rebuild the talent, because the
            // save-data constructor copies everything else from the config entry. IsUnlocked is
            // stored here but comes from the level.
            return new GeniusSaveData { ID = this.Id, CurLevel = this.CurrentLevel, IsEquiped = this.isEquiped, IsUnlocked= this.IsUnlocked };
        }

        /// <summary>
        /// 获取英雄基因副本
        /// </summary>
        /// <returns></returns>
        public GeniusInfo GetCopy()
        {
            // MemberwiseClone is a shallow copy, so the copy and the original share the same
            // SourceList object.
            return (GeniusInfo)this.MemberwiseClone();
        }

        /// <summary>
        /// 通过服务端返回的Info构建天赋
        /// </summary>
        /// <param name="geData"></param>
        public GeniusInfo(GeniusData geData)
        {
            Name = geData.NameString;
            Id = geData.ID;
            // Enum.Parse needs the string to match a member name exactly and throws on any other
            // text. The same holds for the occupation type below and for each source name.
            TheGeniusType = (GeniusType)System.Enum.Parse(typeof(GeniusType), geData.NameType);
            GeniusOccupationType = (GeniusOccupationType)System.Enum.Parse(typeof(GeniusOccupationType), geData.GeniusOccupationType);

            BonusBaseValue = geData.EffectValue;
            BonusDeltaValue = geData.DevelopValue;
            QualityLevel = geData.QualityLevel;
            InitLevel = geData.InitLevel;
            GeniusBaseDes = geData.EffectString;
            GoldPrice = geData.GoldPrice;
            DiamondPrice = geData.DiamondPrice;
            ChangeFragNum = geData.ChangeFragNum;

            Weight = geData.Weight;
            CommonDescribe = geData.CommonDescribe;
            FirstOccurStage = geData.FirstOccurStage;
            SourcesString = geData.SourcesString;
            SourceList.Clear();
            RequestNum = geData.RequestNum;
            GiftNum = geData.GiftNum;
            GuildGoldGet = geData.GuildGoldGet;
            // "A,B" yields two entries. An empty SourcesString yields one empty entry, and
            // Enum.Parse throws on it, so every config row needs at least one valid source name.
            string[] t = SourcesString.Split(',');
            foreach (string temp in t)
            {
                SourceList.Add((GeniusSourceType)System.Enum.Parse(typeof(GeniusSourceType), temp));
            }
        }

        /// <summary>
        /// 通过本地保存的SaveInfo构建天赋
        /// </summary>
        /// <param name="geSaveData"></param>
        public GeniusInfo(GeniusSaveData geSaveData)
        {
            // Find returns null when no config entry has this Id, and the next line then throws,
            // so saved talents can only be rebuilt after AllGeniusList holds their Id.
            GeniusInfo geInfo = Singleton<GeniusManager>.Instance.AllGeniusList.Find(info => info.Id == geSaveData.ID);

            Name = geInfo.Name;
            Id = geInfo.Id;
            BonusBaseValue = geInfo.BonusBaseValue;
            BonusDeltaValue = geInfo.BonusDeltaValue;
            TheGeniusType = geInfo.TheGeniusType;
            QualityLevel = geInfo.QualityLevel;
            InitLevel = geInfo.InitLevel;
            GeniusBaseDes = geInfo.GeniusBaseDes;
            GoldPrice = geInfo.GoldPrice;
            DiamondPrice = geInfo.DiamondPrice;
            ChangeFragNum = geInfo.ChangeFragNum;

            Weight = geInfo.Weight;
            CommonDescribe = geInfo.CommonDescribe;
            FirstOccurStage = geInfo.FirstOccurStage;
            SourcesString = geInfo.SourcesString;
            // The list is assigned by reference, not copied, so this talent shares its SourceList
            // with the config entry.
            SourceList = geInfo.SourceList;
            RequestNum = geInfo.RequestNum;
            GiftNum = geInfo.GiftNum;
            GuildGoldGet = geInfo.GuildGoldGet;
            GeniusOccupationType = geInfo.GeniusOccupationType;

            // Only the level and equipped flag come from the save. IsUnlocked is never read back
            // because it is computed from CurrentLevel.
            CurrentLevel = geSaveData.CurLevel;
            isEquiped = geSaveData.IsEquiped;
        }

        #endregion

        #region Interface

        /// <summary>
        /// 天赋功能类型
        /// </summary>
        public GeniusType GeniusType
        {
            get
            {
                return TheGeniusType;
            }
        }

        /// <summary>
        /// 对应面板显示 值类型 string
        /// </summary>
        public string GeniusName
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// 属性值直接显示用
        /// </summary> 
        public float GeniusValue
        {
            get
            {
                return BonusFinalValue;
            }
        }
        #endregion

        #region Extend

        /// <summary>
        /// 天赋当前等级 = 0 天赋未解锁
        /// </summary>
        public ObscuredInt CurrentLevel { get; private set; }

        /// <summary>
        /// 天赋是否解锁
        /// </summary>
        public bool IsUnlocked
        {
            get
            {
                // Level 0 is the locked state, and Unlock moves a talent out of it by setting
                // InitLevel.
                return CurrentLevel > 0;
            }
        }

        /// <summary>
        /// 天赋是否已经装备上
        /// </summary>
        private bool isEquiped;
        public bool IsEquiped
        {
            get
            {
                return isEquiped;
            }
            set
            {
                isEquiped = value;
            }
        }

        /// <summary>
        /// 根据等级计算天赋加成数值
        /// </summary>
        /// <returns></returns>
        public ObscuredFloat BonusFinalValue
        {
            get
            {
                // With a base of 0.1, a delta of 0.02 and level 3, the bonus is 0.1 + 2 * 0.02 =
                // 0.14. At level 0 the formula gives base minus delta, and the display text shows
                // that value too.
                return (BonusBaseValue + (CurrentLevel - 1) * BonusDeltaValue);
            }
        }

        /// <summary>
        /// 玩家下一等级需要解锁的次数(碎片数)
        /// </summary>
        public ObscuredInt unlockNextLevelHonour
        {
            get
            {

                // 达到最高等级
                if (CurrentLevel == Singleton<GeniusManager>.Instance.GetGeniusMaxLevel(QualityLevel))
                {
                    // -1 means no further cost. IsLevelUpAvailable relies on ReachMaxLevel to
                    // block upgrades here, because any fragment count is at least -1.
                    return -1;
                }
                // 为雇用
                else if (CurrentLevel == 0)
                {
                    // A locked talent jumps straight to InitLevel, so its price is the total for
                    // every step below it. With InitLevel 2, that is the cost at index 0 plus the
                    // cost at index 1.
                    int sum = 0;
                    // 把初始等级之前的所有等级消耗的碎片加起来
                    for (int i = 0; i < InitLevel; i++)
                    {
                        sum += Singleton<GeniusManager>.Instance.GetGeniusUpgradeNum(QualityLevel, i);
                    }

                    return sum;
                }
                // 否则
                else
                {
                    // The cost at index CurrentLevel is the price of moving from that level to the
                    // next one.
                    return Singleton<GeniusManager>.Instance.GetGeniusUpgradeNum(QualityLevel, CurrentLevel);
                }
            }
        }

        /// <summary>
        /// 该天赋是否达到最高等级
        /// </summary>
        public bool ReachMaxLevel
        {
            get
            {
                // Uses >= where unlockNextLevelHonour checks for equality, so a level above the
                // maximum counts as maxed here but still gets a positive cost there.
                return CurrentLevel >= Singleton<GeniusManager>.Instance.GetGeniusMaxLevel(QualityLevel);
            }
        }
        /// <summary>
        /// 当前等级的累积升级花费  (等级0时会当做几个几级使用)
        /// </summary>
        /// <returns></returns>
        public int GetTotalFragNum()
        {
            int num = 0;
            // Adds the step costs for indexes 0 up to CurrentLevel - 1, the same series the unlock
            // cost uses. At level 0 the loop does not run and the total is 0.
            for (int i = 0; i < CurrentLevel; i++)
            {
                num += Singleton<GeniusManager>.Instance.GetGeniusUpgradeNum(QualityLevel, i);
            }

            return num;
        }

        /// <summary>
        /// 可否升级
        /// </summary>
        public bool IsLevelUpAvailable
        {
            get
            {
                // Reads the hero's fragment count stored under this talent's Id and compares it
                // with the cost of the next step.
                return User.Me.CurHero.GeniusFragList[Id] >= unlockNextLevelHonour
                    && !ReachMaxLevel;
            }
        }

        /// <summary>
        ///  解锁操作：扣除所需碎片，并将天赋等级设为初始等级
        /// </summary>
        public void Unlock()
        {
            // The cost is read while CurrentLevel is still 0, so it is the summed unlock price.
            // Setting the level before this call would charge the cost of the step from InitLevel
            // instead.
            User.Me.CurHero.ExpendGeniusFrag(Id, unlockNextLevelHonour);
            CurrentLevel = InitLevel;
            User.Me.CurHero.SaveGeniusData();
            MonoSingleton<ServerManager>.Instance.UserBehavior("解锁天赋", "天赋ID:" + Id);
        }

        /// <summary>
        ///  升级操作：扣除所需碎片，并将天赋等级提升一级
        /// </summary>
        public void LevelUp()
        {
            // The fragments are spent before the increment so that the cost is the one for the
            // current level. Listeners are notified afterwards and see the new level.
            User.Me.CurHero.ExpendGeniusFrag(Id, unlockNextLevelHonour);
            CurrentLevel++;
            Singleton<MessageManager>.Instance.CastEvent("Data", this, this, "GeniusLevelUp");
            // This second event carries the manager's task data rather than this talent, under a
            // separate task event name.
            Singleton<MessageManager>.Instance.CastEvent("Data", null, Singleton<GeniusManager>.Instance.GetTaskData(), "Task_GeniusLevelUp");
            Singleton<MessageManager>.Instance.CastEvent("TotalPower", "Genius");
            // Saving comes after the level change and the events, so the stored level is the
            // upgraded one.
            User.Me.CurHero.SaveGeniusData();
            MonoSingleton<ServerManager>.Instance.UserBehavior("升级天赋", "天赋ID:" + Id + " 升级后等级:" + CurrentLevel);
        }

        // 计费点专属方法（获得基因并直接提升至下一等级）
        public void AddCurrentLevelForShow()
        {
            // Raises the level without spending fragments, saving, or raising the level-up events,
            // and without checking the maximum level.
            CurrentLevel++;
        }

        public void SetCurrentLevel(int level)
        {
            // Sets the level directly with no range check, so IsUnlocked, the bonus and the costs
            // all follow whatever value is passed, including 0.
            CurrentLevel = level;
        }
        #endregion
    }

    /// <summary>
    /// A plain serializable record of the fragments needed at a given level and quality.
    /// </summary>
    [Serializable]
    public class GeniusUpgradeData
    {
        public int Level;
        public int Quality;
        public int FragNeed;
    }

}
