/*
 * Two open kinds: PetEgg is 0 and PetGift is 1.
 */
using XLua;

namespace IxdeZo.UI
{
	public enum OpenType
	{
		PetEgg=0,
		PetGift=1
	}
}
