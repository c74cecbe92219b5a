using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A dungeon as the Lua side hands it back: its levels come from DungeonData, its progress from DungeonSaveData.
    /// </summary>
    public class DungeonInfo
    {
    }
}
