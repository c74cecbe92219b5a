using System.Collections.Generic;
using IxdeZo.UI;

namespace IxdeZo.Data
{
    /// <summary>
    /// A red pack as the player opened it: the sender, the message, the player's share
    /// (MyDiamondCount: 0 when none is left, -1 when the player may open no more today) and who
    /// got how much.
    /// </summary>
    public class LuckyPackState
    {
        public int RedPackID;

        public string SenderName;

        public HeroType SenderHeroType;

        public string Content = string.Empty;

        public RedPackTypeEnum RedPackType;

        public int RedPackTotal;

        public int AttenderTotal;

        public int curAttenderCount;

        public int curDiamondOut;

        public int MyDiamondCount;

        /// <summary>
        /// Whether the player's share was already added to the player's diamonds.
        /// </summary>
        public bool isDiamondGet;

        public List<LuckyPackLog> LogList = new List<LuckyPackLog>();
    }
}
