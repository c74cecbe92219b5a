using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The outcome of a fight as the Lua side reports it.
    /// </summary>
    public class FightResult
    {
    }
}
