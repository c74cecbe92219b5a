using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A chat room: its name, how busy it is and the lines the server keeps of it.
    /// </summary>
    public class ChatRoomData
    {
        public string RoomID;

        public string RoomName;

        public ChatRoomStatus RoomStatus;

        public int OnlineNum;

        public List<ChatLineData> ChatLineList = new List<ChatLineData>();
    }
}
