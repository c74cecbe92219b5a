using XLua;

namespace IxdeZo.Data
{
    /// <summary>
    /// 天赋职业类型
    /// </summary>
    public enum GeniusOccupationType
    {
        /// <summary>
        /// 0：魔法系
        /// </summary>
        Magic = 0,
        /// <summary>
        /// 1：物理系
        /// </summary>
        Physical = 1,
        /// <summary>
        /// 2：通用系
        /// </summary>
        Universe = 2
    }
    /// <summary>
    /// 天赋获取方式
    /// </summary>
    public enum GeniusSourceType
    {
        /// <summary>
        /// Numbered from zero in the order the sources are listed.
        /// </summary>
        PrivilegeGift = 0,
        Stage = 1,
        Store = 2
    }
    /// <summary>
    /// 天赋类型
    /// </summary>
    public enum GeniusType
    {
        /// <summary>
        /// The numbers run from 0 to 25 with no gaps; new types should be added at the end.
        /// </summary>
        MagicAttackStrengthen = 0,   //魔攻强化
        PhysicalAttackStrengthen = 1,//物攻强化
        Spine = 2,//不屈之脊
        MagicGuardConvert = 3,//魔法守护转换
        PhysicalDefenceConvert = 4,//物理防护转换
        CleavingAttack = 5,//劈砍
        Cruelty = 6,//残暴
        AttackFirst = 7,//先制攻击
        CriticalBeat = 8,//致命打击
        Fanaticism = 9,//狂热
        Proficient = 10,//熟练
        MasterCollect = 11,//大师收集
        Plunder = 12,//掠夺术
        DevotionAura = 13,//虔诚光环
        FesteringAura = 14,//腐蚀光环
        CommandAura = 15,//指挥光环
        ElfAura = 16,//精灵光环
        /// <summary>
        /// The auras and force fields from 13 to 24 are group effects rather than personal
        /// strengthening.
        /// </summary>
        MagicForceField = 17,//魔法力场
        FailureForceField = 18,//衰败力场
        ArcaneForceField = 19,//神秘力场
        WeakForceField = 20,//削弱力场
        EvilAura = 21,//邪恶光环
        DegenAura = 22,//衰退光环
        VampiricAura = 23,//吸血光环
        GodBlessField = 24,//神佑力场
        DespairFight = 25//绝望之战
    }
}
