using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;

/// <summary>
/// A slot of the world store: an item, a genius or a pet (or their fragments) for world coins,
/// sold once.
/// </summary>
public class WorldStoreItemInfo
{
    public int ID;
    public CommonRewardType RewardType;
    public ItemInfo Item;
    public GeniusInfo Genius;
    public PetInfo Pet;
    public ObscuredInt Value = 1;
    public ObscuredInt Price;
    public bool IsSoldOut;
}
