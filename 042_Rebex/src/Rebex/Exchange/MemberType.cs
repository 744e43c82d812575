/*
 * Distribution list member: a mailbox, an optional status with its Specified flag, and a key.
 */
namespace Rebex.Exchange
{
	internal class MemberType
	{
        public EmailAddressType Mailbox;

		public MemberStatusType Status;

		public bool StatusSpecified;

		public string Key;
	}
}
