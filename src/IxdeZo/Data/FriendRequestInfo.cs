using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A friend request another player sent to the player, waiting to be passed or ignored.
    /// </summary>
    public class FriendRequestInfo
    {
        public string UUID;

        public string Name;

        public HeroType HType;

        public int CurLevel;

        public int FrameId;

        public int Power;

        public int CardType;

        public int Privilege;

        public int UpgradeLevel;

        public int RebornLevel;

        public DateTime OfflineTime;
    }
}
