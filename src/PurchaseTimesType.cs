/// <summary>
/// Enumerates thirteen categories whose purchase times are counted, with explicit values zero
/// through twelve.
/// </summary>
public enum PurchaseTimesType {
	Dungeon = 0,
	Stage = 1,
	Pvp = 2,
	BlackStore = 3,
	Build = 4,
	FastFight = 5,
	PurchaseGold = 6,
	PetDrawing = 7,
	GuildTask = 8,
	GuildStore = 9,
	DressStore = 10,
	Adventure = 11,
	WorldStore = 12,
}
