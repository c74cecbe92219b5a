using BestHTTP.WebSocket.Extensions;
using BestHTTP.WebSocket.Frames;

namespace BestHTTP.WebSocket.Extensions
{
    /// <summary>
    /// A WebSocket extension takes part in the handshake and then in encoding and decoding each
    /// frame.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Should add it's negotiation to the request headers.
        /// </summary>
        void AddNegotiation(HTTPRequest request);

        /// <summary>
        /// Called after a Sec-WebSocket-Extensions header received from the server.
        /// </summary>
        /// <returns>Returns false if there is a mandatory extension and negotiationValue is null.</returns>
        bool ParseNegotiation(WebSocketResponse resp);

        /// <summary>
        /// Called before any header creations. This give an extension a chance to modify the header.
        /// </summary>
        /// <param name="writer">Data that should be encoded.</param>
        /// <param name="inFlag">Stored byte from the encoding process in the previous round.</param>
        /// <returns>Return the updated flags.</returns>
        byte GetFrameHeader(WebSocketFrame writer, byte inFlag);

        /// <summary>
        /// Encodes the given data and writes the result to the outStream.
        /// </summary>
        byte[] Encode(WebSocketFrame writer);

        /// <summary>
        /// Decodes the data and returns the decoded message.
        /// </summary>
        byte[] Decode(byte header, byte[] data);
    }
}
