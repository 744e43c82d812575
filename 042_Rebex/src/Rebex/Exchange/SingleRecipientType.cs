/*
 * Wraps a single EmailAddressType, used for sender, organizer and other single parties.
 */
namespace Rebex.Exchange
{
	internal class SingleRecipientType
	{
        public EmailAddressType Mailbox;
	}
}
