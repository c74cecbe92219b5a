namespace IxdeZo.Data
{
    /// <summary>
    /// 奖励回调接口.
    /// </summary>
    public interface IRewardSet
    {
        /// <summary>
        /// 设置当前奖励信息.
        /// </summary>
        /// <param name="reward">Reward.</param>
        void SetThisRewardInfo(CommonRewardData reward);
    }
}
