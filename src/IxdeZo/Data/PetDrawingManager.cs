using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Pet drawing: a wheel of rewards (AllItemData, positions 1..WheelSize) drawn once or ten
    /// times, one free single draw a day, each draw also giving one pet coin (item 22); and the
    /// pet eggs and gift boxes waiting to be opened, each a list of rewards.
    /// </summary>
    public class PetDrawingManager : Singleton<PetDrawingManager>
    {
        public const int WheelSize = 8;

        public const int PetCoinItemId = 22;

        public DateTime LastFreeDrawDay = DateTime.MinValue;

        public int PetOncePrice = 100;

        public int PetTencePrice = 900;

        public int PetWashNum = 2;

        public Dictionary<int, PetDrawingItemInfo> AllItemData = new Dictionary<int, PetDrawingItemInfo>();

        public List<List<CommonRewardData>> CurrentPetEggList = new List<List<CommonRewardData>>();

        public List<List<CommonRewardData>> CurrentPetGiftList = new List<List<CommonRewardData>>();

        private readonly Random random = new Random();

        public bool IsDrawingOnceFree
        {
            get { return this.LastFreeDrawDay.Date < DateTime.Now.Date; }
        }

        /// <summary>
        /// A new wheel costs 20 diamonds more for each refresh made today.
        /// </summary>
        public int RefreshPrice
        {
            get { return 20 + 20 * Singleton<DailyDataManager>.Instance.RefreshPetTime_num; }
        }

        /// <summary>
        /// Fills the wheel with rewards: fragments of every pet, feed, skill, refine and wash
        /// items, gold, and rarely a whole pet.
        /// </summary>
        public void ResetAllItem()
        {
            List<CommonRewardData> pool = new List<CommonRewardData>();
            foreach (PetInfo pet in Singleton<PetManager>.Instance.AllPetList.Values)
            {
                pool.Add(new CommonRewardData(CommonRewardType.PetFrag, pet, 5));
            }
            pool.Add(new CommonRewardData(CommonRewardType.Item, PetManager.FirstFeedItemId, 3));
            pool.Add(new CommonRewardData(CommonRewardType.Item, PetManager.FirstFeedItemId + 1, 2));
            pool.Add(new CommonRewardData(CommonRewardType.Item, PetManager.SkillItemId, 5));
            pool.Add(new CommonRewardData(CommonRewardType.Item, PetManager.RefineItemId, 3));
            pool.Add(new CommonRewardData(CommonRewardType.Item, PetManager.WashItemId, 4));
            pool.Add(new CommonRewardData(CommonRewardType.Gold, 2000));
            this.AllItemData.Clear();
            for (int id = 1; id <= WheelSize; id++)
            {
                PetDrawingItemInfo info = new PetDrawingItemInfo();
                info.Id = id;
                info.Reward = id == WheelSize
                    ? new CommonRewardData(CommonRewardType.Pet, this.RandomPet(), 1)
                    : pool[this.random.Next(pool.Count)];
                this.AllItemData[id] = info;
            }
        }

        private PetInfo RandomPet()
        {
            List<PetInfo> pets = new List<PetInfo>(Singleton<PetManager>.Instance.AllPetList.Values);
            return pets[this.random.Next(pets.Count)];
        }

        /// <summary>
        /// One draw (the price is paid by the caller); uses up today's free draw first.
        /// </summary>
        public PetDrawingItemInfo PurchaseOnce()
        {
            if (this.IsDrawingOnceFree)
            {
                this.LastFreeDrawDay = DateTime.Now;
            }
            PetDrawingItemInfo item = this.Draw();
            Singleton<MessageManager>.Instance.CastEvent("Data", "PurchasePetOnce");
            return item;
        }

        public List<PetDrawingItemInfo> PurchaseTence()
        {
            List<PetDrawingItemInfo> items = new List<PetDrawingItemInfo>();
            for (int i = 0; i < 10; i++)
            {
                items.Add(this.Draw());
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "PurchasePetTence");
            return items;
        }

        private PetDrawingItemInfo Draw()
        {
            if (this.AllItemData.Count == 0)
            {
                this.ResetAllItem();
            }
            PetDrawingItemInfo item = this.AllItemData[this.random.Next(this.AllItemData.Count) + 1];
            RewardHelper.GetReward(item.Reward, RewardSourceType.Pet);
            Singleton<ItemManager>.Instance.AddItem(PetCoinItemId, 1);
            return item;
        }

        public void AddPetEgg(List<CommonRewardData> rewards)
        {
            this.CurrentPetEggList.Add(rewards);
        }

        public void AddPetGift(List<CommonRewardData> rewards)
        {
            this.CurrentPetGiftList.Add(rewards);
        }

        /// <summary>
        /// Opens the first waiting egg: hands out its rewards and returns them.
        /// </summary>
        public List<CommonRewardData> UsePetEgg()
        {
            return this.Open(this.CurrentPetEggList);
        }

        public List<CommonRewardData> UsePetGift()
        {
            return this.Open(this.CurrentPetGiftList);
        }

        private List<CommonRewardData> Open(List<List<CommonRewardData>> boxes)
        {
            if (boxes.Count == 0)
            {
                return new List<CommonRewardData>();
            }
            List<CommonRewardData> rewards = boxes[0];
            boxes.RemoveAt(0);
            RewardHelper.GetReward(rewards, RewardSourceType.FromItem);
            return rewards;
        }

        /// <summary>
        /// The draw page shows the wheel before the first draw: it is filled once the pets are
        /// known.
        /// </summary>
        [SingletonData("Init", "IxdeZo.Data.PetManager.InitLocalData")]
        public void InitWheel()
        {
            if (this.AllItemData.Count == 0)
            {
                this.ResetAllItem();
            }
        }
    }
}
