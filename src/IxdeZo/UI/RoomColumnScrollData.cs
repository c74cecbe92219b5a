/*
 * Loop list item for one row of up to two chat rooms; the one-room constructor leaves
 * rightRoomData null, so the right slot stays empty.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
namespace IxdeZo.UI
{
    public class RoomColumnScrollData : LoopItemData
    {
        public ChatRoomData leftRoomData;
        public ChatRoomData rightRoomData;

        public RoomColumnScrollData(ChatRoomData lrd)
        {
            leftRoomData = lrd;
            rightRoomData = null;
        }

        public RoomColumnScrollData(ChatRoomData lrd, ChatRoomData rrd)
        {
            leftRoomData = lrd;
            rightRoomData = rrd;
        }
    }
}
