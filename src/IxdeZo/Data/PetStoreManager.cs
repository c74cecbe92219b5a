using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The pet store: fragments of every pet that comes from the pet store, for pet coins (item
    /// 22), as often as the player pays; the better the pet, the dearer its fragments.
    /// </summary>
    public class PetStoreManager : Singleton<PetStoreManager>
    {
        public const int PetCoinItemId = 22;

        public const int FragNum = 10;

        /// <summary>
        /// The goods, keyed from 1 in pet order.
        /// </summary>
        public Dictionary<int, StoreItemInfo> PetStoreItemList = new Dictionary<int, StoreItemInfo>();

        [SingletonData("Init", "IxdeZo.Data.PetManager.InitLocalData")]
        public override void InitLocalData()
        {
            this.PetStoreItemList.Clear();
            List<int> ids = new List<int>(Singleton<PetManager>.Instance.AllPetList.Keys);
            ids.Sort();
            foreach (int id in ids)
            {
                PetInfo pet = Singleton<PetManager>.Instance.AllPetList[id];
                if (!pet.PetComeFrom.Contains(PetSourceType.PetStore))
                {
                    continue;
                }
                StoreItemInfo item = new StoreItemInfo(CommonRewardType.PetFrag, null, FragNum);
                item.ID = this.PetStoreItemList.Count + 1;
                item.Pet = pet;
                item.Price = GetFragPrice(pet.ThisQuality);
                item.ThisUsedItemType = UsedItemType.PetCoin;
                this.PetStoreItemList[item.ID] = item;
            }
        }

        /// <summary>
        /// Pet coins for the fragments: C 50, B 100, A 200, S 400.
        /// </summary>
        public static int GetFragPrice(PetQualityType quality)
        {
            return 50 << (PetQualityType.C - quality);
        }

        /// <summary>
        /// Sells the fragments for their pet coins; too few coins sell nothing.
        /// </summary>
        public void SellItem(StoreItemInfo item)
        {
            if (!RewardHelper.IsCostAvailable(UsedItemType.PetCoin, (int)item.Price, "宠物商店购买", IxviVexDataLog.ConsumeChangeType.Other))
            {
                return;
            }
            RewardHelper.GetReward(new CommonRewardData(item.RewardType, item.Pet, (int)item.Value), RewardSourceType.Store);
            MessageHelper.ShowShortMessage(new string[] { "购买成功！" });
        }
    }
}
