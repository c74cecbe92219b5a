/*
 * A room node in a graph of linked rooms, holding its doors. Each instance registers itself with
 * RoomMgr on Awake. UnSerialize rebuilds the links from a RoomData record by looking up neighbour
 * and door IDs, and Serialize writes the same record back, so a layout can round-trip through
 * RoomData.
 */
using com.alriro.lib.core;
using UnityEngine;
using System.Collections.Generic;

namespace IxdeZo.Map
{
    [Prefab("Room", "Levels")]
    public class RoomObj : MonoBehaviour
    {
        [SerializeField]
        private RoomObj[] _rooms;
        [SerializeField]
        private DoorObj[] _doors;
        public byte ID;
        public Color? DebugColor;
        /// <summary>
        /// Editor gizmo: a 10 unit vertical line, red unless DebugColor is set, plus an icon named
        /// by the ID text.
        /// </summary>
        public void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            if (DebugColor != null) Gizmos.color = DebugColor.Value;
            Gizmos.DrawLine(transform.position, transform.position + new Vector3(0f, 10f, 0f));
            Gizmos.DrawIcon(transform.position + new Vector3(0f, 2f, 0f), ID.ToString());
        }

        private void Awake()
        {
            RoomMgr.Add(this);
        }

        /// <summary>
        /// Picks a random neighbour other than exclude; with a single neighbour, that neighbour is
        /// returned even if it equals exclude. Example: neighbours A, B, C with B excluded gives A
        /// or C at equal chance.
        /// </summary>
        public RoomObj GetNextRoom(RoomObj exclude)
        {
            if (_rooms.Length > 1)
            {
                List<RoomObj> room = new List<RoomObj>();
                for (int i = 0; i < _rooms.Length; i++)
                {
                    if(_rooms[i] != exclude)
                        room.Add(_rooms[i]);
                }
                return room[Random.Range(0, room.Count)];
            }
            else
            {
                return _rooms[0];
            }
        }

        /// <summary>
        /// Every neighbour and door ID must already be a key in the dictionaries, so all rooms and
        /// doors must exist before any room is unserialized. The dictionary indexer throws on a
        /// missing key.
        /// </summary>
        public void UnSerialize(RoomData roomData, Dictionary<byte,RoomObj> rooms, Dictionary<byte, DoorObj> doors)
        {
            ID = roomData.RoomID;
            transform.position = roomData.Position;
            _rooms = new RoomObj[roomData.NextRooms.Length];
            for (int i = 0; i < roomData.NextRooms.Length; i++)
            {
                _rooms[i] = rooms[roomData.NextRooms[i]];
            }
            _doors = new DoorObj[roomData.DoorDatas.Length];
            for (int i = 0; i < roomData.DoorDatas.Length; i++)
            {
                _doors[i] = doors[roomData.DoorDatas[i].DoorID];
            }
            // Doors are bound to this room and start inactive until EnableDoors turns them on.
            foreach (var doorObj in _doors)
            {
                doorObj.Initialize(this);
                doorObj.gameObject.SetActive(false);
            }
        }

        public RoomData Serialize()
        {
            var roomData = new RoomData();
            roomData.DoorDatas = new DoorData[_doors.Length];
            for (int i = 0; i < _doors.Length; i++)
            {
                var d = _doors[i].Serialize();
                roomData.DoorDatas[i] = d;
            }
            roomData.RoomID = ID;
            roomData.Position = transform.position;
            roomData.NextRooms = new byte[_rooms.Length];
            for (int i = 0; i < _rooms.Length; i++)
            {
                roomData.NextRooms[i] = _rooms[i].ID;
            }
            return roomData;
        }

        public void EnableDoors(bool b = true)
        {
            for (int i = 0; i < _doors.Length; i++)
            {
                _doors[i].gameObject.SetActive(b);
            }
        }
    }
}
