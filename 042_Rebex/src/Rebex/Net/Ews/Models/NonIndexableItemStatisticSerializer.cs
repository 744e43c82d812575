/*
 * Writes one NonIndexableItemStatistic as an optional wrapper element holding Mailbox, ItemCount
 * and ErrorMessage in the types namespace; ItemCount goes through WriteInt64 and the others are
 * written as strings.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'NonIndexableItemStatistic' element.</summary>
	internal class NonIndexableItemStatisticSerializer : XSerializer<NonIndexableItemStatistic>
	{
		public static NonIndexableItemStatisticSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// A cache miss on the namespace-slash-name key builds a new instance and registers it
			// with SerializerCache before returning it.
			NonIndexableItemStatisticSerializer result = SerializerCache.Get<NonIndexableItemStatisticSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new NonIndexableItemStatisticSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public NonIndexableItemStatisticSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, NonIndexableItemStatistic value)
		{
			// GetNonIndexableItemStatisticsResponseSerializer asks for this serializer with the
			// element name NonIndexableItemStatistic, so the wrapper tag is opened here with the
			// prefix XmlPrefixes maps to the namespace.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			XmlValueWriter.WriteString(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt64(writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
