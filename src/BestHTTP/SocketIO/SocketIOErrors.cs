namespace BestHTTP.SocketIO
{
    /// <summary>
    /// Error categories reported by the server; Custom and User carry details in the message text.
    /// </summary>
    public enum SocketIOErrors
    {
        /// <summary>
        /// The client requested for an unknown transport
        /// </summary>
        UnknownTransport,

        /// <summary>
        /// Bad or unknown sid, like timeout, server restart, other reason
        /// </summary>
        UnknownSid,

        /// <summary>
        /// The server received POST and GET requests not the expected GET and POST accordingly for the particular transports
        /// </summary>
        BadHandshakeMethod,

        /// <summary>
        /// Generic error of handshake, for custom handshake errors
        /// </summary>
        BadRequest,

        /// <summary>
        /// Internal server error, after the connection has been established
        /// </summary>
        Internal,

        /// <summary>
        /// Error by the application
        /// </summary>
        User,

        /// <summary>
        /// Plugin error, this error comes from plugins. Look the message for further details.
        /// </summary>
        Custom
    }
}
