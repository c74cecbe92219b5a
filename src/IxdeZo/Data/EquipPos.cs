using XLua;

namespace IxdeZo.Data{
    [LuaCallCSharp()]
	public enum EquipPos
	{
		/// <summary>
		/// Only the first member is numbered; the rest follow as 1 to 7 in slot order.
		/// </summary>
		Helmet=0,//头盔
		Armour, //盔甲
		Weapon, //武器
		OHWeapon,//副武器
		Glove,//手套
		Boots,//鞋子
		Necklace,//项链
		Ring //戒指
	}
}
