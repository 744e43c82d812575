/*
 * Writes a SearchableMailboxType as one element with seven child values in the Exchange types
 * namespace, from its Guid through its ReferenceId. DiscoverySearchConfiguration calls it once per
 * entry of its SearchableMailboxes list, getting it from the cache under the element name
 * SearchableMailbox.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class SearchableMailbox : XmlElementWriter<SearchableMailboxType> {

		public SearchableMailbox (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new SearchableMailbox Get (string elementName, string xmlNamespace) {
			SearchableMailbox obj = ObjectCache.Get<SearchableMailbox>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new SearchableMailbox(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		/// <summary>
		/// Every child is written on each call with no null or Specified checks. The output
		/// therefore always comes from the same seven calls in the same order, between the optional
		/// start and end tags.
		/// </summary>
		public override void Write (XmlWriter writer, SearchableMailboxType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Guid, "Guid", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// IsExternalMailbox and IsMembershipGroup receive the same
			// BooleanCodingDefinition.ZeroOne argument as all the other calls in this method.
			ValueWriter.WriteValue (writer, value.IsExternalMailbox, "IsExternalMailbox", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ExternalEmailAddress, "ExternalEmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.IsMembershipGroup, "IsMembershipGroup", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ReferenceId, "ReferenceId", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
