namespace BestHTTP.SignalR
{
    public delegate void OnConnectedDelegate(Connection connection);
    public delegate void OnClosedDelegate(Connection connection);
    /// <summary>
    /// Called when we received a non-hub specific message from the server.
    /// They are encapsulated by Hub messages.
    /// </summary>
    public delegate void OnNonHubMessageDelegate(Connection connection, object data);
    /// <summary>
    /// Shares its name with the ServerSentEvents delegate; only the namespace tells them apart.
    /// </summary>
    public delegate void OnErrorDelegate(Connection connection, string error);
    /// <summary>
    /// When a Connection's state changed.
    /// </summary>
    public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);
    /// <summary>
    /// Called before any http request is sent to the server.
    /// </summary>
    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);

    /// <summary>
    /// WebSocket is 0, so an unset transport reads as WebSocket.
    /// </summary>
    public enum TransportTypes
    {
        WebSocket,
        ServerSentEvents,
        LongPoll
    }

    /// <summary>
    /// Initial is 0, so a fresh connection state reads as Initial.
    /// </summary>
    public enum ConnectionStates
    {
        Initial,
        Authenticating,
        Negotiating,
        Connecting,
        Connected,
        Reconnecting,
        Closed
    }

    /// <summary>
    /// Stored as a byte; Protocol_2_0 is 0 and later versions count upward.
    /// </summary>
    public enum ProtocolVersions : byte
    {
        Protocol_2_0,
        Protocol_2_1,
        Protocol_2_2,
    }

    public enum RequestTypes
    {
        /// <summary>
        /// Implicit numbers from 0; Ping is 7, so adding members only at the end keeps earlier
        /// codes fixed.
        /// </summary>
        Negotiate,
        Connect,
        Start,
        Poll,
        Send,
        Reconnect,
        Abort,
        /// <summary>
        /// PingMessages
        /// </summary>
        Ping
    }
}
