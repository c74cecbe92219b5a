namespace BestHTTP.SocketIO.Transports
{
    /// <summary>
    /// Transports that are implemented(-able).
    /// </summary>
    public enum TransportTypes
    {
        /// <summary>
        /// Long polling over plain HTTP requests.
        /// </summary>
        Polling, // xhr-polling
        WebSocket
    }
}
