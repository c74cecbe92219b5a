/*
 * Holds one reward and looks up its table entry when it is built. Items and genius are looked up
 * through their managers, jewels and pets through the managers' dictionaries, and other kinds get
 * no lookup. The constructors that take an entry first chain to the id constructor, which looks
 * the entry up again by its id. They then overwrite that field with the entry passed in, so the
 * caller's object is the one kept.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// One reward: its kind, the id of what it gives (an item, equip, genius, jewel...) and how many.
    /// </summary>
    public class CommonRewardData
    {
        public CommonRewardType RewardType;

        public ObscuredInt RewardID;

        public ObscuredInt Value;

        public ItemInfo Item;

        public EquipInfo Equip;

        public JewelBaseInfo jewel;

        public FashionInfo fashion;

        public PetInfo pet;

        /// <summary>
        /// For kinds given by amount alone. RewardID becomes 0, so new CommonRewardData(Gold, 100)
        /// has RewardID 0, Value 100 and no lookup, because Gold has no case in the switch below.
        /// </summary>
        public CommonRewardData(CommonRewardType rewardType, int value)
            : this(rewardType, 0, value)
        {
        }

        public CommonRewardData(CommonRewardType rewardType, int rewardId, int value)
        {
            this.RewardType = rewardType;
            this.RewardID = rewardId;
            this.Value = value;
            // Kinds without a case leave every entry field null. For jewels and pets, an id
            // missing from the dictionary also leaves the field null, because TryGetValue only
            // assigns it on a hit.
            switch (rewardType)
            {
                case CommonRewardType.Item:
                    this.Item = Singleton<ItemManager>.Instance.GetItemInfo(rewardId);
                    break;
                // A genius fragment is looked up the same way as the whole genius, by the same id.
                case CommonRewardType.GeniusFrag:
                case CommonRewardType.Genius:
                    this.Genius = Singleton<GeniusManager>.Instance.GetGeniusInfoById(rewardId);
                    break;
                case CommonRewardType.Jewel:
                    JewelBaseInfo jewelInfo;
                    if (Singleton<JewelManager>.Instance.AllJewelList.TryGetValue(rewardId, out jewelInfo))
                    {
                        this.jewel = jewelInfo;
                    }
                    break;
                case CommonRewardType.PetFrag:
                case CommonRewardType.Pet:
                    PetInfo petInfo;
                    if (Singleton<PetManager>.Instance.AllPetList.TryGetValue(rewardId, out petInfo))
                    {
                        this.pet = petInfo;
                    }
                    break;
            }
        }

        public GeniusInfo Genius;

        /// <summary>
        /// genius must not be null, because its Id is read for the chained constructor before this
        /// body runs; the same holds for pet, item and jewel below.
        /// </summary>
        public CommonRewardData(CommonRewardType rewardType, GeniusInfo genius, int value)
            : this(rewardType, genius.Id, value)
        {
            this.Genius = genius;
        }

        public CommonRewardData(CommonRewardType rewardType, PetInfo pet, int value)
            : this(rewardType, pet.PetID, value)
        {
            this.pet = pet;
        }

        public CommonRewardData(CommonRewardType rewardType, ItemInfo item, int value)
            : this(rewardType, item.ID, value)
        {
            this.Item = item;
        }

        /// <summary>
        /// What the reward shows: the item's name or the kind, and the count ("Gold x100").
        /// </summary>
        public override string ToString()
        {
            // When there is no Item, the enum name is used, so genius, jewel and pet rewards print
            // their kind rather than the entry's name.
            string name = this.Item != null ? this.Item.Name : this.RewardType.ToString();
            return name + " x" + (int)this.Value;
        }

        /// <summary>
        /// For a costume reward, the reward id the costume is found by.
        /// </summary>
        public FashionRewardInfo FashionReward
        {
            get { return this.RewardType == CommonRewardType.FashionReward ? new FashionRewardInfo(this.RewardID) : null; }
        }

        public CommonRewardData(CommonRewardType rewardType, JewelBaseInfo jewel, int value)
            : this(rewardType, jewel.Id, value)
        {
            this.jewel = jewel;
        }
    }
}
