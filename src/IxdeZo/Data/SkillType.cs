/*
 * Active (0) and Passive (1) skill kinds that Lua scripts can read.
 */
using XLua;

namespace IxdeZo.Data
{
	[LuaCallCSharp()]
	public enum SkillType
	{
		Active=0,
		Passive=1
	}
}
