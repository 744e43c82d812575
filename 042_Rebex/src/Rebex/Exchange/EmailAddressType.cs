/*
 * Mailbox address: name, address, routing type, an optional MailboxType with its Specified flag,
 * an ItemId and the original display name.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class EmailAddressType:BaseEmailAddressType
	{
		public string Name;

		public string EmailAddress;

		public string RoutingType;

		public MailboxTypeType MailboxType;

		public bool MailboxTypeSpecified;

		public ItemIdType ItemId;

		public string OriginalDisplayName;
	}
}
