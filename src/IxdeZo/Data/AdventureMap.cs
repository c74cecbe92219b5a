using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The board of the adventure (its grids), as the Lua side hands it back.
    /// </summary>
    public class AdventureMap
    {
    }
}
