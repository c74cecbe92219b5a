/*
 * Common (1) and Super (2) jewel kinds that Lua scripts can read; the type is also marked for
 * stateless XLua hotfix.
 */
using XLua;

namespace IxdeZo.Data
{
	[Hotfix(HotfixFlag.Stateless)]
	[LuaCallCSharp()]
	public enum JewelType
	{
		Common=1,
		Super=2
	}
}
