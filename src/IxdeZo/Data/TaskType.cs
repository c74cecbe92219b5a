namespace IxdeZo.Data
{
    public enum TaskType
    {
        /// <summary>
        /// Values 1 to 20 name the stat a task tracks; they are stored and compared as numbers.
        /// </summary>
        LevelUp = 1,//等级提升
        FightPower = 2,//战力提升
        SkillLevel = 3,//技能等级提升
        SkillNum = 4,//技能点满10级数量
        PvpRank = 5,//pvp竞技场排名
        ArtifactNum = 6,//神器拥有数量
        GeniusNum = 7,//天赋已激活数量
        GeniusLevel = 8,//天赋等级
        NormoalStage = 9,//普通关卡通关
        DungeonStage = 10,//地牢通关
        MeltNum = 11,//熔炼次数
        FastFight = 12,//快速战斗
        EquipLevel = 13,//装备强化
        RefineNum = 14,//精炼次数
        DuelNum = 15,//竞技场挑战次数
        BuildEquipNum = 16,//打造装备次数
        PetNum = 17,//宠物拥有数量
        SecretStage = 18,//秘境关卡通关
        /// <summary>
        /// Common and super jewel levels are counted separately.
        /// </summary>
        CommonJewleLevel = 19,//普通宝石强化
        SuperJewelLevel = 20,//超级宝石强化
        ScoreGift
    }
}
