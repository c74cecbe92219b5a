using System;

namespace BestHTTP.SignalR.Messages
{
    /// <summary>
    /// Parse receives already decoded JSON data rather than raw text.
    /// </summary>
    public interface IServerMessage
    {
        /// <summary>
        /// Type of the message
        /// </summary>
        MessageTypes Type { get; }

        /// <summary>
        /// Called to parse the received data into the message representation.
        /// </summary>
        void Parse(object data);
    }
}
