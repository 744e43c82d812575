/*
 * Request data, derived from pyhvi, naming a single kmmsu mailbox.
 */
namespace ioqcn
{
	internal class MailboxRequestType : pyhvi
	{
		public kmmsu Mailbox;
	}
}
