/*
 * Jewel effect ids that Lua scripts can read; values 1 to 6 are FLAttri's six attributes shifted
 * up by one, and 7 to 12 are the gem effects.
 */
using XLua;

namespace IxdeZo.Data{
	[LuaCallCSharp()]
	[Hotfix(HotfixFlag.Stateless)]
	public enum JewelEffectType:int
	{
		Strength=1,
		Agility=2,
		Intelligence=3,
		Spirit=4,
		Stamina=5,
		Luck=6,
		Gem_ExtraAtk=7,
		Gem_Bleed=8,
		Gem_MissFog=9,
		Gem_Fog=10,
		Gem_StarFall=11,
		Gem_LightChain=12
	}
}
