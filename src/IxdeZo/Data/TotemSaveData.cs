using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The saved form of a TotemInfo, as the save and the server keep it.
    /// </summary>
    [Serializable]
    public class TotemSaveData
    {
    }
}
