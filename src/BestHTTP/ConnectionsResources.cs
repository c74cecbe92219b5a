namespace BestHTTP
{
    /// <summary>
    /// Handlers of this interface report closure through IsClosed; HandleEvents drains work queued
    /// by another thread.
    /// </summary>
    public interface IProtocol    
    {
        /// <summary>
        /// Returns with true if the IProtocol implementation can't process any more requests.
        /// </summary>
        bool IsClosed { get; }

        /// <summary>
        /// This function is called on the main thread by the ConnectionBase instance. It should 
        /// handle the events enqueued by a background worker thread (ThreadFunc).
        /// </summary>
        void HandleEvents();
    }

    /// <summary>
    /// Specifies what kind of retry we want. Based on the cause we can display appropriate connection states to the user.
    /// </summary>
    internal enum RetryCauses
    {
        /// <summary>
        /// None is 0, so an unset cause means no retry.
        /// </summary>
        None,
        Reconnect,
        Authenticate,
        ProxyAuthenticate
    }

    public enum SupportedProtocols
    {
        /// <summary>
        /// Unknown is 0, so an unset protocol is not read as HTTP.
        /// </summary>
        Unknown,
        HTTP,
        WebSocket,
        ServerSentEvents,
    }
}
