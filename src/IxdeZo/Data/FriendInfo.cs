using System;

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

        public int CardType;

        public int Privilege;

        public int UpgradeLevel;

        public int RebornLevel;

        public int Likability;

        public DateTime OfflineTime;

        /// <summary>
        /// A recommended player the player has already sent a request to.
        /// </summary>
        public bool IsApply;

        public FriendInfo()
        {
        }

        public FriendInfo(string uuid, string name, HeroType heroType, int power, int curLevel, DateTime offlineTime, int cardType, int privilege, int upgradeLevel)
        {
            this.UUID = uuid;
            this.Name = name;
            this.HType = heroType;
            this.Power = power;
            this.CurLevel = curLevel;
            this.OfflineTime = offlineTime;
            this.CardType = cardType;
            this.Privilege = privilege;
            this.UpgradeLevel = upgradeLevel;
        }
    }
}
