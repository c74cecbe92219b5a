using System;
using BestHTTP.SignalR.Transports;

namespace BestHTTP.SignalR.Transports
{
    /// <summary>
    /// Delegate definition for dispatching Transport State Change events.
    /// </summary>
    public delegate void OnTransportStateChangedDelegate(TransportBase transport, TransportStates oldState, TransportStates newState);
}
