using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The mails in the player's box; IsNewMailInBox is set when a mail arrives and cleared when
    /// the box is opened.
    /// </summary>
    public class MailBoxManager : Singleton<MailBoxManager>
    {
        public List<MailData> CurrentMailDataList = new List<MailData>();

        public bool IsNewMailInBox;

        public void ReceiveAMail(MailData mail)
        {
            this.CurrentMailDataList.Add(mail);
            this.IsNewMailInBox = true;
            Singleton<MessageManager>.Instance.CastEvent("Data", "RecieveAMail");
        }
    }
}
