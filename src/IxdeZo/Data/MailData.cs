using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A mail in the mail box; its rewards are received once.
    /// </summary>
    public class MailData
    {
        public int MailId;

        public string MailTitle;

        public string MailText;

        public string SenderName;

        public string SendTime;

        public bool IsReceived;

        public List<CommonRewardData> RewardInMailList = new List<CommonRewardData>();
    }
}
