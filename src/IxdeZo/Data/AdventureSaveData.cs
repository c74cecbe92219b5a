/*
 * Serializable snapshot of adventure progress: the current grid and map Ids plus pending events in
 * save form.
 */
using System;
using System.Collections.Generic;
using IxdeZo.Data;

namespace IxdeZo.Data
{
    [Serializable]
    public class AdventureSaveData
    {
        public int GridId;
        public int MapId;

        public List<CachedAdvEventSaveData> CachedEvnets;
    }
}
