namespace BestHTTP.SocketIO.Transports
{
    /// <summary>
    /// Managed states of a transport.
    /// </summary>
    public enum TransportStates
    {
        /// <summary>
        /// Members follow the engine states in order; Connecting comes before the transport is
        /// opening.
        /// </summary>
        Connecting,
        Opening,    // = "Openning" in the specification
        Open,       // = "Open" in the specification
        Closed,     // = "Closed" in the specification
        /// <summary>
        /// Covers both the pausing and the paused phase.
        /// </summary>
        Paused      // = "Pausing | Paused" in the specification
    }
}
