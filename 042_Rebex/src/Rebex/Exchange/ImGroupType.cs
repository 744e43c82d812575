/*
 * IM group: display name, group type, a store id, member keys as item ids, extended properties and
 * an SMTP address.
 */
namespace Rebex.Exchange
{
	internal class ImGroupType
	{
		public string DisplayName;

		public string GroupType;

		public ItemIdType ExchangeStoreId;

		public ItemIdType[] MemberCorrelationKey;

		public ExtendedPropertyArrayType ExtendedProperties;

		public string SmtpAddress;
	}
}
