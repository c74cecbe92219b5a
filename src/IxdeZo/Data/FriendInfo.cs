namespace IxdeZo.Data
{
    /// <summary>
    /// A friend of the player and whether a friend coin from them waits to be received.
    /// </summary>
    public class FriendInfo
    {
        public string UUID;

        public string Name;

        public HeroType HType;

        public int CurLevel;

        public int FrameId;

        public int Power;

        public bool IsSendToday;

        public ReceiveState ReceiveState;
    }
}
