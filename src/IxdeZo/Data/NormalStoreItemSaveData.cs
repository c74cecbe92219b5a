using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The saved form of a StoreItemInfo, kept in the store's list of the player's save.
    /// </summary>
    [Serializable]
    public class NormalStoreItemSaveData
    {
    }
}
