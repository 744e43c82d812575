/*
 * One keyed email entry of a contact; MailboxType uses a Specified flag, and the strings use null
 * for absence.
 */
namespace Rebex.Exchange
{
	internal class EmailAddressDictionaryEntryType
	{
		public EmailAddressKeyType Key;

		public string Name;

		public string RoutingType;

		public MailboxTypeType MailboxType;

		public bool MailboxTypeSpecified;

		public string Value;
	}
}
