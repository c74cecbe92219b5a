using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// One square of the adventure board as the table lists it.
    /// </summary>
    public class AdventureGridData
    {
        public int ID;
        public string GridType;
    }

    /// <summary>
    /// The adventure's requests: a dragon wish is confirmed at once, and the wish waiting in
    /// AdvRewardManager is given.
    /// </summary>
    public class AdventureManager : Singleton<AdventureManager>
    {
        public void DragonWish()
        {
            Singleton<AdvRewardManager>.Instance.GetCachedReward();
        }

        private const string SaveKey = "AdventureSaveData";
        private const string DiceKey = "AdventureDiceNum";

        /// <summary>
        /// The board, in the order the dice walks it; after the last square the walk starts over.
        /// </summary>
        public List<AdventureGrid> GridList = new List<AdventureGrid>();
        public int CurGridId;
        public int MapId;
        public int DiceNum;
        public List<CachedAdvEvent> CachedEvents = new List<CachedAdvEvent>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<AdventureGridData> list = new List<AdventureGridData>();
            JsonHelper.LoadJson_ListFromAB("AdventureGridData", list);
            GridList.Clear();
            list.ForEach(t => GridList.Add(new AdventureGrid(t.ID, t.GridType)));
        }

        public AdventureGrid CurGrid
        {
            get { return GridList[CurGridId]; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            Load();
        }

        public void Load()
        {
            CachedEvents.Clear();
            DiceNum = PlayerPrefsX.HasKey(DiceKey) ? int.Parse(PlayerPrefsX.GetString(DiceKey)) : MonoSingleton<UniData>.Instance.AdvInitDiceNum;
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                CurGridId = 0;
                return;
            }
            AdventureSaveData data = JsonMapper.ToObject<AdventureSaveData>(PlayerPrefsX.GetString(SaveKey));
            CurGridId = data.GridId;
            MapId = data.MapId;
            if (data.CachedEvnets != null)
            {
                data.CachedEvnets.ForEach(t => CachedEvents.Add(new CachedAdvEvent(t)));
            }
        }

        public void Save()
        {
            AdventureSaveData data = new AdventureSaveData();
            data.GridId = CurGridId;
            data.MapId = MapId;
            data.CachedEvnets = CachedEvents.ConvertAll(t => t.GetSaveData());
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.SetString(DiceKey, DiceNum.ToString());
            PlayerPrefsX.Save();
        }

        /// <summary>
        /// Throws the dice count times: each throw walks the board and settles the square it lands
        /// on. Nothing is thrown (and null comes back) when fewer dice are left than asked for.
        /// A fight is settled at once only when settleFight is set; otherwise the caller fights it.
        /// </summary>
        public List<ThrowResult> ThrowDice(int count, bool settleFight)
        {
            if (DiceNum < count)
            {
                return null;
            }
            List<ThrowResult> results = new List<ThrowResult>();
            for (int i = 0; i < count; i++)
            {
                int diceNum = UnityEngine.Random.Range(1, 7);
                int gridId = CurGridId + diceNum;
                bool passedEnd = gridId >= GridList.Count - 1;
                CurGridId = gridId % GridList.Count;
                ThrowResult result = new ThrowResult(diceNum, CurGrid.GridType, CurGridId);
                result.IsSpecial = passedEnd;
                DiceNum--;
                if (result.GridType != AdvGridType.Fight || settleFight)
                {
                    SettleGrid(result);
                }
                results.Add(result);
            }
            Save();
            return results;
        }

        /// <summary>
        /// A fight is won when the hero's power reaches the adventure monster's.
        /// </summary>
        public bool IsFightWon
        {
            get { return (int)User.Me.CurHero.TotalPower >= MonoSingleton<UniData>.Instance.AdvMonsterPower; }
        }

        /// <summary>
        /// Gives what the square holds: a fight the win or lose reward, a question or a merchant
        /// waits as an event, the others their grid reward.
        /// </summary>
        public void SettleGrid(ThrowResult result)
        {
            AdvRewardManager rewardManager = Singleton<AdvRewardManager>.Instance;
            switch (result.GridType)
            {
                case AdvGridType.Fight:
                    result.CachedReward = IsFightWon ? rewardManager.GetSingleWinReward() : rewardManager.GetSingleLoseReward();
                    break;
                case AdvGridType.Question:
                case AdvGridType.Businessman:
                    CachedAdvEvent advEvent = new CachedAdvEvent();
                    advEvent.GridType = result.GridType;
                    advEvent.NeedDiamond = result.GridType == AdvGridType.Businessman;
                    advEvent.Price = MonoSingleton<UniData>.Instance.AdvEventPrice;
                    CachedEvents.Add(advEvent);
                    break;
                default:
                    result.CachedReward = rewardManager.GetNormalGridReward(result.GridType);
                    break;
            }
            if (result.CachedReward != null)
            {
                RewardHelper.GetReward(result.CachedReward, RewardSourceType.Other);
            }
        }
    }
}
