/*
 * Two delegate types with identical signatures, one for Socket.IO event handlers and one for
 * acknowledgement callbacks, each receiving the socket, the packet and its arguments.
 */
using BestHTTP.SocketIO;

namespace BestHTTP.SocketIO.Events
{
    public delegate void SocketIOCallback(Socket socket, Packet packet, params object[] args);
    public delegate void SocketIOAckCallback(Socket socket, Packet packet, params object[] args);
}
