namespace IxdeZo.Data
{
    /// <summary>
    /// Where the player card of another player was asked for.
    /// </summary>
    public enum FriendOPType
    {
        Normal = 0,
        Chat = 1
    }
}
