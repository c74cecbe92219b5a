/*
 * Asset holding serialized room records, as produced by RoomObj.Serialize.
 */
using UnityEngine;

namespace IxdeZo.Map
{
    public class RoomDatasObject : ScriptableObject
    {
        public RoomData[] RoomDatas;

    }
}
