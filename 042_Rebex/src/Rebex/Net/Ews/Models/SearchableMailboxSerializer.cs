/*
 * Writes one SearchableMailbox as an optional wrapper element with seven children in the types
 * namespace, in this order: Guid, PrimarySmtpAddress, IsExternalMailbox, ExternalEmailAddress,
 * DisplayName, IsMembershipGroup and ReferenceId. DiscoverySearchConfigurationSerializer requests
 * it for each item under the SearchableMailbox tag.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'SearchableMailbox' element.</summary>
	internal class SearchableMailboxSerializer : XSerializer<SearchableMailbox>
	{
		public static SearchableMailboxSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is the namespace, a slash and the element name; when nothing is cached, a
			// new serializer is constructed and added, and that instance is returned.
			SearchableMailboxSerializer result = SerializerCache.Get<SearchableMailboxSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new SearchableMailboxSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public SearchableMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, SearchableMailbox value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			// Guid is passed to WriteString rather than a GUID-specific writer, and the two flags
			// use WriteBoolean; all are passed with OmitIfNull.
			XmlValueWriter.WriteString(writer, value.Guid, "Guid", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteBoolean(writer, value.IsExternalMailbox, "IsExternalMailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.ExternalEmailAddress, "ExternalEmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteBoolean(writer, value.IsMembershipGroup, "IsMembershipGroup", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.ReferenceId, "ReferenceId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			// Closes the wrapper only when one was opened above, keeping start and end tags
			// balanced.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
