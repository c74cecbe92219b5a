/*
 * Runtime form of a pending adventure event that converts to and from CachedAdvEventSaveData,
 * turning the grid type into its enum name and the obscured price into a plain int. UpdateCost
 * raises the price by the configured delta on each call, so a price of 100 with a delta of 20
 * becomes 140 after two calls.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;

namespace IxdeZo.Data
{
    public class CachedAdvEvent
    {
        public AdvGridType GridType;
        public bool NeedDiamond;
        public ObscuredInt Price;

        public AdvQuestionInfo CachedQuestionInfo;

        public CachedAdvEvent()
        {
        }

        public CachedAdvEvent(CachedAdvEventSaveData saveData)
        {
            GridType = (AdvGridType) Enum.Parse(typeof (AdvGridType), saveData.GridType);
            NeedDiamond = saveData.NeedDiamond;
            Price = saveData.Price;
            CachedQuestionInfo = saveData.CachedQuestionInfo;
        }

        public CachedAdvEventSaveData GetSaveData()
        {
            return new CachedAdvEventSaveData
            {
                GridType = GridType.ToString(),
                NeedDiamond = NeedDiamond,
                Price = Price,
                CachedQuestionInfo = CachedQuestionInfo
            };
        }

        public void UpdateCost()
        {
            Price += MonoSingleton<UniData>.Instance.MissEventDeltaCost;
        }
    }
}
