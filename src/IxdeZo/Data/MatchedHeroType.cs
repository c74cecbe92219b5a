using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp()]
    public enum MatchedHeroType
    {
        /// <summary>
        /// Zero means no filter; Warrior and Knight swap the numbers used in HeroType.
        /// </summary>
        All=0,// 全部
        Warrior=1, //战士
        Knight=2, //骑士
        Archer=3, //弓箭手
        Mage=4//法师
    }
}
