/*
 * Static registry of rooms in the order they registered. GetArray returns a copy, so later Add or
 * Reset calls do not change it.
 */
using System.Collections.Generic;

namespace IxdeZo.Map
{
    public static class RoomMgr
    {
        private static readonly List<RoomObj> RoomObjs = new List<RoomObj>();

        public static void Reset()
        {
            RoomObjs.Clear();
        }

        public static void Add(RoomObj room)
        {
            RoomObjs.Add(room);
        }

        public static RoomObj[] GetArray()
        {
            return RoomObjs.ToArray();
        }
    }
}
