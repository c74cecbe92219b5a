/*
 * Wraps one MailData so the mail list can hold it as a LoopItemData row.
 */
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class MailShowData : LoopItemData
	{
		public MailData thisMail;

		public MailShowData(MailData inMail)
		{
			thisMail = inMail;
		}
	}
}
