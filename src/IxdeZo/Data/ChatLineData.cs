namespace IxdeZo.Data
{
    /// <summary>
    /// One line of a chat room: a plain line, or a red pack with its id, diamonds and size.
    /// </summary>
    public class ChatLineData
    {
        public string SenderUUID;

        public string SenderName;

        public HeroType SenderHeroType;

        /// <summary>
        /// The sender's VIP level; 0 hides the medal.
        /// </summary>
        public int SendUserLevel;

        public string Content = string.Empty;

        public ChatLineTypeEnum chatLineType;

        public int RedPackID;

        public int RedPackTotal;

        public RedPackTypeEnum RedPackType;
    }
}
