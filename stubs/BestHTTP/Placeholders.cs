// Stand-in for the BestHTTP plug-in: the types its SignalR, Socket.IO, Server-Sent Events and WebSocket parts name (types only).
namespace BestHTTP
{
    /// <summary>
    /// Every class and the interface in this file are empty, unlike the plug-in's types of the same
    /// names, which have members.
    /// </summary>
    public class ConnectionBase
    {
    }
}

namespace BestHTTP.Cookies
{
    public class Cookie
    {
    }
}

namespace BestHTTP.ServerSentEvents
{
    public class EventSource
    {
    }

    public class Message
    {
    }
}

namespace BestHTTP.SignalR
{
    public class Connection
    {
    }
}

namespace BestHTTP.SignalR.Authentication
{
    public interface IAuthenticationProvider
    {
    }
}

namespace BestHTTP.SignalR.Hubs
{
    public class Hub
    {
    }
}

namespace BestHTTP.SignalR.Messages
{
    public class ClientMessage
    {
    }

    public class MethodCallMessage
    {
    }

    public class ResultMessage
    {
    }

    public class FailureMessage
    {
    }

    public class ProgressMessage
    {
    }
}

namespace BestHTTP.SignalR.Transports
{
    public enum TransportStates
    {
        Initial,
        Connecting,
        Reconnecting,
        Starting,
        Started,
        Closing,
        Closed
    }

    public class TransportBase
    {
    }
}

namespace BestHTTP.SocketIO
{
    public class Socket
    {
    }

    public class Packet
    {
    }
}

namespace BestHTTP.WebSocket
{
    public class WebSocket
    {
    }

    public class WebSocketResponse
    {
    }
}

namespace BestHTTP.WebSocket.Frames
{
    public class WebSocketFrame
    {
    }

    public class WebSocketFrameReader
    {
    }
}
