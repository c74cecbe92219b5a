using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A costume as the server keeps it: its id.
    /// </summary>
    [Serializable]
    public class FashionSaveData
    {
        public int FashionId;
    }
}
