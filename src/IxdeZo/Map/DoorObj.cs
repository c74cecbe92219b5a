/*
 * Each frame compares whether the main hero stands within Radius of the door on the ground plane
 * with the last answer, and sends a DoorMessage on a change; OnEnable takes the current answer, so
 * showing the door sends nothing. Serialize writes the door's data.
 */
using com.alriro.lib.core;
using IxdeZo.Map.Message;
using IxdeZo.Role;
using UnityEngine;

namespace IxdeZo.Map
{
    /// <summary>
    /// The trigger of a room: while shown, it sends a DoorMessage each time the main hero crosses
    /// its edge, going in or coming out.
    /// </summary>
    public class DoorObj : MonoBehaviour
    {
        public byte ID;
        public float Radius = 3f;
        public RoomObj Room;
        private bool _heroInside;

        public void Initialize(RoomObj room)
        {
            Room = room;
        }

        public DoorData Serialize()
        {
            DoorData data = new DoorData();
            data.DoorID = ID;
            data.Position = transform.position;
            data.Radius = Radius;
            return data;
        }

        private void OnEnable()
        {
            _heroInside = IsHeroInside();
        }

        private void Update()
        {
            bool inside = IsHeroInside();
            if (inside != _heroInside)
            {
                _heroInside = inside;
                MessagingSystem.Instance.TriggerMessage(new DoorMessage(this));
            }
        }

        private bool IsHeroInside()
        {
            Hero hero = RoleManager.Instance.MainHero();
            if (hero == null)
                return false;
            Vector3 d = hero.transform.position - transform.position;
            // Height is dropped, so the test is a disc: with Radius 3, a hero 2 across and 2 along
            // (squared 8, under 9) is inside.
            d.y = 0f;
            return d.sqrMagnitude < Radius * Radius;
        }
    }
}
