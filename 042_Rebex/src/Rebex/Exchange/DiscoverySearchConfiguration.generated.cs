/*
 * Writes a DiscoverySearchConfigurationType as an element in the Exchange types namespace. Scalar
 * fields go out through ValueWriter, and the mailbox list goes through a cached SearchableMailbox
 * writer. The order of the calls in Write is the order of the child elements in the output.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class DiscoverySearchConfiguration : XmlElementWriter<DiscoverySearchConfigurationType> {

		private SearchableMailbox m_searchableMailboxType;

		public DiscoverySearchConfiguration (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		/// <summary>
		/// Looks up a writer keyed as namespace + "/" + element name. On a miss it builds one and
		/// adds it to ObjectCache, so later calls with the same pair return the same instance.
		/// </summary>
		public static new DiscoverySearchConfiguration Get (string elementName, string xmlNamespace) {
			DiscoverySearchConfiguration obj = ObjectCache.Get<DiscoverySearchConfiguration>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new DiscoverySearchConfiguration(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, DiscoverySearchConfigurationType value) {
			// When ElementName is null, no start or end tag is written, so the fields go straight
			// into whatever element the caller has open.
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.SearchId, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.SearchQuery, "SearchQuery", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// A null list omits the SearchableMailboxes wrapper entirely, while an empty list
			// still writes an empty wrapper element.
			if (value.SearchableMailboxes != null) {
				writer.WriteStartElement ("t", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (SearchableMailboxType item in value.SearchableMailboxes) {
					m_searchableMailboxType = SearchableMailbox.Get ("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_searchableMailboxType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			ValueWriter.WriteValue (writer, value.InPlaceHoldIdentity, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ManagedByOrganization, "ManagedByOrganization", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Language, "Language", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
