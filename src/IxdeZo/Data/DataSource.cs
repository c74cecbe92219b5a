namespace IxdeZo.Data
{
    /// <summary>
    /// 数据来源
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// 玩家
        /// </summary>
        User = 0,
        /// <summary>
        /// 从关卡获取 
        /// </summary>
        Stage = 1,
        /// <summary>
        /// 全部
        /// </summary>
        All = 2
    }
}
