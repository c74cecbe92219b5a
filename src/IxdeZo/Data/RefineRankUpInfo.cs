using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// What raising a slot's refine rank to this rank costs: gold and items.
    /// </summary>
    public class RefineRankUpInfo
    {
        public int Rank;

        public int GoldCost;

        public Dictionary<ItemInfo, int> ExtraCostList = new Dictionary<ItemInfo, int>();
    }
}
