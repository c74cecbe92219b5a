/*
 * Item origin kinds numbered 0 to 2, with Other as the last value.
 */
namespace IxdeZo.Data
{
	public enum ItemFromType
	{
		CommonBoss=0,
		DungeonBoss=1,
		Other=2
	}
}
