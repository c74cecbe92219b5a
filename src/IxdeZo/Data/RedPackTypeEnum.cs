namespace IxdeZo.Data
{
    public enum RedPackTypeEnum
    {
        /// <summary>
        /// Ordered by size.
        /// </summary>
        small=0,//小红包
        middle=1,//中红包
        large=2//大红包
    }
}
