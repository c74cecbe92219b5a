using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A world boss level built from its WorldBossData row.
    /// </summary>
    public class WorldBossInfo
    {
    }
}
