/*
 * Bit flags stored in one byte that choose which statistics groups a query covers; All is 0xFF, so
 * it sets every bit.
 */
using System;

namespace BestHTTP.Statistics
{
    [Flags]
    public enum StatisticsQueryFlags : byte
    {
        Connections = 1 << 0,
        Cache = 1 << 1,
        Cookies = 1 << 2,

        All = 0xFF
    }
}
