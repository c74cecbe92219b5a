namespace IxdeZo.Data
{
    public enum GuildTaskType
    {
        /// <summary>
        /// Values start at 1 and line up with the listed task kinds.
        /// </summary>
        KillMonster = 1,//杀怪数量
        TeamSecret = 2,//组队冒险
        ChallengeGuildBoss = 3,//挑战军团BOSS
        GeniusSend = 4,//送出好友天赋
        Donate=5,//科技馆捐献
        FastFight=6,//快速战斗
        Melten=7//道具掉落

    }
}
