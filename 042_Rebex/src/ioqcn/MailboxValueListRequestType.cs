/*
 * Request data pairing a string array with one kmmsu mailbox.
 */
namespace ioqcn
{
	internal class MailboxValueListRequestType : pyhvi
	{
		public string[] Values;

		public kmmsu Mailbox;
	}
}
