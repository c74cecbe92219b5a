namespace BestHTTP.SignalR
{
    /// <summary>
    /// Returned by the server
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// Explicit codes 0 to 6; KeepAlive is 0, the default.
        /// </summary>
        KeepAlive = 0,
        Data = 1,
        Multiple = 2,
        Result = 3,
        Failure = 4,
        MethodCall = 5,
        Progress = 6
    }
}
