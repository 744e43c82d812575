/*
 * Writes a DiscoverySearchConfiguration as XML: an optional wrapper element, then SearchId and
 * SearchQuery, then a SearchableMailboxes list whose items go one by one to
 * SearchableMailboxSerializer, and last three more string fields. Instances are shared through
 * SerializerCache, and GetInstance returns one from it. The calls to the writer run in the order
 * the child elements appear in the output.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'DiscoverySearchConfiguration' element.</summary>
	internal class DiscoverySearchConfigurationSerializer : XSerializer<DiscoverySearchConfiguration>
	{
		/// <summary>
		/// Holds the child serializer most recently fetched from the cache inside Serialize; it is
		/// set for each list item, not in the constructor.
		/// </summary>
		private SearchableMailboxSerializer searchableMailboxSerializer;
		
		public static DiscoverySearchConfigurationSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and element name with a slash, so element name
			// DiscoverySearchConfiguration in namespace N gives N +
			// "/DiscoverySearchConfiguration"; on a miss a new instance is built and registered.
			DiscoverySearchConfigurationSerializer result = SerializerCache.Get<DiscoverySearchConfigurationSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new DiscoverySearchConfigurationSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public DiscoverySearchConfigurationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, DiscoverySearchConfiguration value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			XmlValueWriter.WriteString(writer, value.SearchId, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.SearchQuery, "SearchQuery", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			// A null list writes nothing; an empty list still writes an empty SearchableMailboxes
			// element.
			if (value.SearchableMailboxes != null)
			{
				writer.WriteStartElement("t", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.SearchableMailboxes)
				{
					searchableMailboxSerializer = SearchableMailboxSerializer.GetInstance("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					searchableMailboxSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			XmlValueWriter.WriteString(writer, value.InPlaceHoldIdentity, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.ManagedByOrganization, "ManagedByOrganization", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.Language, "Language", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
