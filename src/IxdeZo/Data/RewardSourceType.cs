namespace IxdeZo.Data
{
    public enum RewardSourceType
    {
        /// <summary>
        /// Zero is the fallback when no source applies.
        /// </summary>
        Other=0,//其他
        NormalStage=1,//普通关卡
        DungeonStage=2,//地牢
        TeamSecret=3,//秘境
        Activity=4,//活动
        Store=5,//商店购买
        DiamondBuy=6,//钻石直接购买
        Task=7,//每日任务
        Mail=8,//邮件
        Guild=9,//军团
        SignUp=10,//签到
        Card=11,//卡奖励
        Privilege=12,//特权奖励
        FromItem=13,//物品箱子
        /// <summary>
        /// Draw sources come in one and ten pairs, but the order differs: genius lists the ten-draw
        /// first, pet and activity list the single draw first.
        /// </summary>
        GeniusTence=14,//天赋十连抽
        GeniusOnce=15,//天赋一次抽
        PetOnce = 16,//宠物限时抽取
        PetTence=17,//宠物10连抽取
        ActivityOnce=18,//活动限时抽奖
        ActivityTence=19,//活动10连抽
        /// <summary>
        /// Values from 20 onwards have no description beyond their names.
        /// </summary>
        Pet=20,
        JewelGenerate = 21,
        WorldBoss=22
    }
}
