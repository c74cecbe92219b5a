namespace IxdeZo.Data
{
    public enum DistrictState
    {
        /// <summary>
        /// Close is negative so it is kept apart from the ordered load levels 1 to 3.
        /// </summary>
        Free = 1,//不拥挤
        Busy = 2,//拥挤
        Full = 3,//已满
        Close = -1
    }
}
