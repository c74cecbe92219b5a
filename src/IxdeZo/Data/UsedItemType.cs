/*
 * Kinds numbered 0 to 6; they differ from CommonRewardType, for example Diamond is 1 here but 2
 * there.
 */
namespace IxdeZo.Data
{
	public enum UsedItemType
	{
		Gold=0,
		Diamond=1,
		Friend=2,
		Fashion=3,
		PetCoin=4,
		GuildGold=5,
        CourageEssence=6
	}
}
