using UnityEngine;

namespace IxdeZo.Map
{
    /// <summary>
    /// A saved room: its ID, where it stands, the IDs of its neighbours and its doors.
    /// </summary>
    [System.Serializable]
    public class RoomData
    {
        public byte RoomID;
        public Vector3 Position;
        public byte[] NextRooms;
        public DoorData[] DoorDatas;
    }
}
