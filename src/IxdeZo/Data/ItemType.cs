namespace IxdeZo.Data
{
    public enum ItemType
    {
        /// <summary>
        /// Values from 1 to 7; the box kinds differ in how the contents are chosen.
        /// </summary>
        Common = 1,//装备
        JewelBox = 2,//指定宝石箱子
        ChooseBox = 3,//任意装备选择箱子
        UseItem = 4,//消耗品
        JewelChooseBox =5,//指定任意宝石奖励箱
        ManyChooseBox =6,//多种类装备选择箱
		RandomBox=7//随机箱子
    }
}
