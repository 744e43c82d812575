/*
 * Entities extracted from an item, grouped by kind; each array holds one EntityType subclass and
 * stays null when nothing is assigned.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class EntityExtractionResultType
	{
		public AddressEntityType[] Addresses;

		public MeetingSuggestionType[] MeetingSuggestions;

		public TaskSuggestionType[] TaskSuggestions;

		public EmailAddressEntityType[] EmailAddresses;

		public ContactType[] Contacts;

		public UrlEntityType[] Urls;

		public PhoneEntityType[] PhoneNumbers;
	}
}
