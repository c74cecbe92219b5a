using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The limited pet drawing event: it shows as new while its free draw is unused.
    /// </summary>
    public class PetActivityManager : Singleton<PetActivityManager>
    {
        public bool IsActivityOpen;

        public bool HasUsedFreeDraw;

        public int OncePrice = 120;

        public int TencePrice = 1080;

        public bool HasNewPetActivity
        {
            get { return this.IsActivityOpen && !this.HasUsedFreeDraw; }
        }

        /// <summary>Which pet event runs: the server sets it with the pet event's activity (its discount value).</summary>
        public int activityType;

        /// <summary>
        /// Keeps whether today's free draw is used.
        /// </summary>
        public void Save()
        {
            List<EDActivitySaveData> chests = new List<EDActivitySaveData>();
            foreach (RankChestInfo chest in this.AllPetChestInfo.Values)
            {
                chests.Add(chest.GetSaveData());
            }
            PetActivitySaveData now = new PetActivitySaveData { HasUsedFreeDraw = this.HasUsedFreeDraw, AllScore = this.AllScore };
            LocalSaveDataManager.Instance.SaveHeroData("_PetActivityData", now);
            LocalSaveDataManager.Instance.SaveHeroData("_PetActivityChest", chests);
            Singleton<ServerDataManager>.Instance.SavePetActivityData(chests, now);
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            PetActivitySaveData data = LocalSaveDataManager.Instance.LoadHeroData<PetActivitySaveData>("_PetActivityData");
            if (data != null)
            {
                this.HasUsedFreeDraw = data.HasUsedFreeDraw;
                this.AllScore = data.AllScore;
            }
            List<EDActivitySaveData> chests = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("_PetActivityChest");
            if (chests != null)
            {
                foreach (EDActivitySaveData chest in chests)
                {
                    if (this.AllPetChestInfo.ContainsKey(chest.ID))
                    {
                        this.AllPetChestInfo[chest.ID].RefreshActivity(chest);
                    }
                }
            }
            this.RefreshChestValue();
        }

        /// <summary>Score a single draw gives; a ten-draw gives ten times as much.</summary>
        public const int OnceScore = 10;

        /// <summary>The score gathered by the event's draws; the chests open at their targets.</summary>
        public int AllScore;

        /// <summary>The score chests, by ID (1, 2, ...), from the PetActivityChestData table.</summary>
        public Dictionary<int, RankChestInfo> AllPetChestInfo = new Dictionary<int, RankChestInfo>();

        /// <summary>The prizes of the event's ranking, from the PetActivityRankRewardData table.</summary>
        public List<PetRankRewardInfo> RankRewardList = new List<PetRankRewardInfo>();

        /// <summary>The server's score ranking, as its last answer gave it.</summary>
        public List<PetActivityRankInfo> PetActivityScoreRank = new List<PetActivityRankInfo>();

        /// <summary>The player's place in the ranking; 0 while not ranked.</summary>
        public int MyRank;

        public bool IsDrawingFree
        {
            get { return !this.HasUsedFreeDraw; }
        }

        private readonly System.Random random = new System.Random();

        [SingletonData("Init", new string[] { "IxdeZo.Data.ItemManager.InitLocalData", "IxdeZo.Data.PetManager.InitLocalData" })]
        public override void InitLocalData()
        {
            this.AllPetChestInfo.Clear();
            foreach (EDActivityData row in MonoSingleton<LocalData>.Instance.PetActivityChestList)
            {
                if (this.AllPetChestInfo.ContainsKey(row.ID))
                {
                    this.AllPetChestInfo[row.ID].RewardList.Add(new CommonRewardData((CommonRewardType)System.Enum.Parse(typeof(CommonRewardType), row.RewardType), row.RewardID, row.RewardNum));
                }
                else
                {
                    this.AllPetChestInfo.Add(row.ID, new RankChestInfo(row));
                }
            }
            this.RankRewardList.Clear();
            foreach (RankRewardData row in MonoSingleton<LocalData>.Instance.PetActivityRankRewardList)
            {
                this.RankRewardList.Add(new PetRankRewardInfo(row));
            }
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnServerMessage;
        }

        /// <summary>
        /// Asks the server for the event's ranking, sending the player's score with it.
        /// </summary>
        public void GetPetActivityRank()
        {
            JsonData data = new JsonData();
            data["HeroUUID"] = User.Me.CurHero.HeroUUID;
            data["Name"] = User.Me.CurHero.UserHeroName;
            data["Score"] = this.AllScore;
            MonoSingleton<ServerManager>.Instance.Send("getPetActivityRank", data, "getPetActivityRank");
        }

        private void OnServerMessage(string key, JsonData data)
        {
            if (key != "getPetActivityRank")
            {
                return;
            }
            this.PetActivityScoreRank = JsonHelper.JsonToClasses<PetActivityRankInfo>(data["petActivityRank"].ToJson());
            this.MyRank = int.Parse(data["myRank"].ToString());
            Singleton<MessageManager>.Instance.CastEvent("Data", "getPetActivityRank");
        }

        /// <summary>
        /// One draw: free once until used, else for OncePrice diamonds.
        /// </summary>
        public void PurchaseOnce()
        {
            if (this.IsDrawingFree)
            {
                this.HasUsedFreeDraw = true;
            }
            else if (!RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.OncePrice, "精灵寻宝一次", IxviVexDataLog.ConsumeChangeType.PetActivityOnce))
            {
                return;
            }
            this.Draw(1);
        }

        public void PurchaseTence()
        {
            if (!RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.TencePrice, "精灵寻宝10次", IxviVexDataLog.ConsumeChangeType.PetActivityTence))
            {
                return;
            }
            this.Draw(10);
        }

        /// <summary>
        /// Each draw gives a reward of the pet drawing's wheel and the event's score.
        /// </summary>
        private void Draw(int times)
        {
            PetDrawingManager drawing = Singleton<PetDrawingManager>.Instance;
            if (drawing.AllItemData.Count == 0)
            {
                drawing.ResetAllItem();
            }
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            for (int i = 0; i < times; i++)
            {
                rewards.Add(drawing.AllItemData[this.random.Next(drawing.AllItemData.Count) + 1].Reward);
            }
            RewardHelper.GetReward(rewards, RewardSourceType.Pet);
            this.AllScore += OnceScore * times;
            this.RefreshChestValue();
            this.Save();
            RewardHelper.ShowCommonRewardPopup(rewards);
            Singleton<MessageManager>.Instance.CastEvent("Data", "PetActivityChest");
        }

        private void RefreshChestValue()
        {
            foreach (RankChestInfo chest in this.AllPetChestInfo.Values)
            {
                chest.CurrentValue = this.AllScore;
            }
        }
    }

    public class PetActivitySaveData
    {
        public bool HasUsedFreeDraw;
        public int AllScore;
    }

    /// <summary>
    /// One prize tier of the pet event's ranking.
    /// </summary>
    public class PetRankRewardInfo : RankRewardInfo
    {
        public PetRankRewardInfo(RankRewardData data)
            : base(data)
        {
        }
    }
}
