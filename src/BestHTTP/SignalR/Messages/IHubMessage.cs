using System;
namespace BestHTTP.SignalR.Messages
{
    /// <summary>
    /// Shared by messages that answer a client call, so replies can be matched by id.
    /// </summary>
    public interface IHubMessage
    {
        /// <summary>
        /// Every new client method invocation has a unique id.
        /// </summary>
        UInt64 InvocationId { get;  }
    }
}
