using UnityEngine;
using XLua;

namespace IxdeZo{
	/// <summary>
	/// 奖励种类枚举
	/// </summary>
	public enum BonusEnum:int{
		/// <summary>
		/// Numbering starts at zero; the integer value is what gets stored and compared.
		/// </summary>
		ExtraGold=0,//附加金币
		ExtraExp=1, //附加经验
	}
}
