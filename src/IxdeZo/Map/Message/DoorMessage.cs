using com.alriro.lib.core;

namespace IxdeZo.Map.Message
{
    /// <summary>
    /// Sent when the main hero passes through a room's door.
    /// </summary>
    public class DoorMessage : BaseMessage
    {
        public DoorObj Door;

        public DoorMessage(DoorObj door)
        {
            Door = door;
        }
    }
}
