namespace IxdeZo.Data
{
    /// <summary>
    /// The donation tiers, numbered as the donate window sends them.
    /// </summary>
    public enum GuildDonateType
    {
        Gold = 1,
        Diamond = 2,
        Ultra = 3
    }
}
