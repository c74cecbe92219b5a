namespace IxdeZo.UI
{
    /// <summary>
    /// The screen a player card was opened from.
    /// </summary>
    public enum SimpleInfoFrom
    {
        Normal = 0,
        ChatRoom = 1
    }
}
