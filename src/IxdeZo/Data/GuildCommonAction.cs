namespace IxdeZo.Data
{
    public enum GuildCommonAction
    {
        /// <summary>
        /// Each value names an event a guild member went through.
        /// </summary>
        Create = 0,//创建军团
        Join = 1,//加入军团
        Kicked=2,//被踢出
        Exit=3,//退出军团
        Promoted=4,//被任命为副军团长
        Demoted=5//被解除副军团长
    }
}
