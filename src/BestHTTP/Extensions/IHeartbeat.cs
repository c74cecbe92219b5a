/*
 * Declares one callback, OnHeartbeatUpdate, which takes a TimeSpan named dif.
 */
using System;

namespace BestHTTP.Extensions
{
    public interface IHeartbeat
    {
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
