namespace BestHTTP.Logger
{
    /// <summary>
    /// Values that control which text messages are logged.
    /// </summary>
    public enum Loglevels : byte
    {
        /// <summary>
        /// Numbered 0 to 5 in the listed order and stored as a byte.
        /// </summary>
        All,
        Information,
        Warning,
        Error,
        Exception,
        None
    }
}
