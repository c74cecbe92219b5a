using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A totem of the hero, with the pets placed in its slots.
    /// </summary>
    public class TotemInfo
    {
    }
}
