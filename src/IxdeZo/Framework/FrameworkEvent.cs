namespace IxdeZo.Framework
{
    /// <summary>
    /// The channel names the fight's managers speak on.
    /// </summary>
    public static class FrameworkEvent
    {
        public const string Stage = "Stage";
        public const string Data = "Data";
    }
}
