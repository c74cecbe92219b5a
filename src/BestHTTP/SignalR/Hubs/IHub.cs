using System;

using BestHTTP.SignalR.Messages;

namespace BestHTTP.SignalR.Hubs
{
    /// <summary>
    /// Implemented by each hub the connection routes server messages to; the connection owns the
    /// hub's lifetime and calls Close when it shuts down.
    /// </summary>
    public interface IHub
    {
        /// <summary>
        /// The Connection instance that the Hub is registered.
        /// </summary>
        Connection Connection { get; set; }

        /// <summary>
        /// Send a message to the server. It returns false if the it's not the connection's state to send the message.
        /// </summary>
        bool Call(ClientMessage msg);

        /// <summary>
        /// Called by the connection to determine the callbacks that every method call must be called. All methodCall messages are callbacks 
        /// </summary>
        bool HasSentMessageId(UInt64 id);

        /// <summary>
        /// The connection is closing, we are cleaning up the resources and references
        /// </summary>
        void Close();

        /// <summary>
        /// Called when a method call type of message has been received from the server.
        /// </summary>
        void OnMethod(MethodCallMessage msg);

        /// <summary>
        /// Called when a result, failure or progress message has been received from the server.
        /// </summary>
        void OnMessage(IServerMessage msg);
    }

    /// <summary>
    /// Signature for handlers of server-invoked hub methods; args arrive as the decoded parameter
    /// values.
    /// </summary>
    public delegate void OnMethodCallDelegate(Hub hub, string method, params object[] args);
    /// <summary>
    /// Variant that receives the whole method call message instead of the unpacked arguments.
    /// </summary>
    public delegate void OnMethodCallCallbackDelegate(Hub hub, MethodCallMessage methodCall);

    /// <summary>
    /// Called when the method invoked successfully.
    /// </summary>
    public delegate void OnMethodResultDelegate(Hub hub, ClientMessage originalMessage, ResultMessage result);

    /// <summary>
    /// Called when the method invocation failed.
    /// </summary>
    public delegate void OnMethodFailedDelegate(Hub hub, ClientMessage originalMessage, FailureMessage error);

    /// <summary>
    /// Called when we receive a progress update for long running hub methods.
    /// </summary>
    public delegate void OnMethodProgressDelegate(Hub hub, ClientMessage originialMessage, ProgressMessage progress);
}
