namespace IxdeZo.Data
{
    public enum DataGetType
    {
        /// <summary>
        /// Starts at 1, so a zero value matches no member.
        /// </summary>
        AddValue = 1,
        /// <summary>
        /// 刷新数值
        /// </summary>
        RefreshValue = 2,
        /// <summary>
        /// 增加次数
        /// </summary>
        AddTimes = 3,
        /// <summary>
        /// 多次计算
        /// </summary>
        MultiPara = 4
    }
}
