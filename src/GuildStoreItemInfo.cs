using IxdeZo.Data;

/// <summary>
/// One of the guild store's goods: what it gives (an item, pet or talent, or their fragments,
/// Value of them), its price in guild coins, and whether it was bought since the last refresh.
/// </summary>
public class GuildStoreItemInfo
{
    public int Index;

    public CommonRewardType RewardType;

    public int RewardID;

    public int Value;

    public int Price;

    public bool IsSoldOut;

    public ItemInfo Item
    {
        get { return Singleton<ItemManager>.Instance.AllItemDic[this.RewardID]; }
    }

    public PetInfo Pet
    {
        get { return Singleton<PetManager>.Instance.AllPetList[this.RewardID]; }
    }

    public GeniusInfo Genius
    {
        get { return Singleton<GeniusManager>.Instance.GetGeniusInfoById(this.RewardID); }
    }
}
