/*
 * A door as saved: ID, world position and trigger radius.
 */
using UnityEngine;

namespace IxdeZo.Map
{
    [System.Serializable]
    public class DoorData
    {
        public byte DoorID;
        public Vector3 Position;
        public float Radius;
    }
}
