using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Refine prices: the gold of each level, and the gold and items of each rank. A rank opens
    /// ten more levels; the last rank's cap is the highest refine level.
    /// </summary>
    public class EquipRefineManager : Singleton<EquipRefineManager>
    {
        public const int LevelsPerRank = 10;

        public const int MaxRank = 4;

        public const int FullMaxLevel = LevelsPerRank * (MaxRank + 1);

        /// <summary>
        /// The item that rank-ups take.
        /// </summary>
        public const int RankUpItemId = 3;

        public Dictionary<int, int> RefineGoldCostDic = new Dictionary<int, int>();

        public Dictionary<int, RefineRankUpInfo> RefineRankUpDic = new Dictionary<int, RefineRankUpInfo>();

        [SingletonData("Init", "IxdeZo.Data.ItemManager.InitLocalData")]
        public override void InitLocalData()
        {
            this.RefineGoldCostDic.Clear();
            for (int level = 0; level <= FullMaxLevel; level++)
            {
                this.RefineGoldCostDic[level] = 100 + 50 * level;
            }
            this.RefineRankUpDic.Clear();
            for (int rank = 1; rank <= MaxRank + 1; rank++)
            {
                RefineRankUpInfo info = new RefineRankUpInfo();
                info.Rank = rank;
                info.GoldCost = 2000 * rank;
                ItemInfo item = Singleton<ItemManager>.Instance.GetItemInfo(RankUpItemId);
                if (item != null)
                {
                    info.ExtraCostList[item] = rank;
                }
                this.RefineRankUpDic[rank] = info;
            }
        }

        public int GetRankMaxLevel(int rank)
        {
            return LevelsPerRank * (rank + 1);
        }

        /// <summary>
        /// Sets the slot's cap and next price from its level and rank.
        /// </summary>
        public void RefreshRefineInfo(RefineInfo info)
        {
            info.MaxLevel = this.GetRankMaxLevel(info.CurRank);
            int gold;
            info.LevelUpGold = this.RefineGoldCostDic.TryGetValue(info.CurLevel, out gold) ? gold : 0;
        }

        /// <summary>
        /// Whether the hero can pay the slot's next step: a level in gold, or at the rank's cap the
        /// rank-up's gold and items.
        /// </summary>
        public bool CanPay(RefineInfo info)
        {
            if (info.ReachFullMaxLevel)
            {
                return false;
            }
            HeroInfo hero = User.Me.CurHero;
            if (!info.ReachMaxLevel)
            {
                return hero.Gold >= this.RefineGoldCostDic[info.CurLevel];
            }
            RefineRankUpInfo rankUp = this.RefineRankUpDic[info.CurRank + 1];
            if (hero.Gold < rankUp.GoldCost)
            {
                return false;
            }
            foreach (KeyValuePair<ItemInfo, int> pair in rankUp.ExtraCostList)
            {
                if (Singleton<ItemManager>.Instance.GetItemNumById(pair.Key.ID) < pair.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The refine attributes of the class in use: each position at each level, before rank.
        /// </summary>
        public Dictionary<RefineKey, SLAttribute> RefineAttriDic = new Dictionary<RefineKey, SLAttribute>();

        /// <summary>
        /// The refine attribute table of a class: each position at each level up to the highest.
        /// </summary>
        public Dictionary<RefineKey, SLAttribute> SetRefineTableToUseBasedOnCurHero(HeroType heroType)
        {
            Dictionary<RefineKey, SLAttribute> table = new Dictionary<RefineKey, SLAttribute>();
            RefineInfo refine = new RefineInfo();
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                for (int level = 0; level <= FullMaxLevel; level++)
                {
                    table[new RefineKey(pos, level)] = refine.GetFinalRefineAttri(level, 0, pos, heroType);
                }
            }
            return table;
        }

        /// <summary>
        /// Makes the class's table the one in use.
        /// </summary>
        public void GetTableBasedOnHeroType(HeroType heroType)
        {
            this.RefineAttriDic = this.SetRefineTableToUseBasedOnCurHero(heroType);
        }

        /// <summary>
        /// How many of the current hero's positions are refined to the level or past it.
        /// </summary>
        public int GetReachedRefineNum(int soulLv)
        {
            int num = 0;
            foreach (RefineInfo refine in User.Me.CurHero.PosRefineData.Values)
            {
                if (refine.CurLevel >= soulLv)
                {
                    num++;
                }
            }
            return num;
        }
    }
}
