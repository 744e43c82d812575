/*
 * Writes a GetNonIndexableItemStatistics response. The shared response-message fields of the same
 * value come first. They are followed by a NonIndexableItemStatistics list in the messages
 * namespace, whose items NonIndexableItemStatisticSerializer writes as NonIndexableItemStatistic
 * elements in the types namespace.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for a response holding 'NonIndexableItemStatistics' elements.</summary>
	internal class GetNonIndexableItemStatisticsResponseSerializer : XSerializer<GetNonIndexableItemStatisticsResponse>
	{
		private ResponseMessageSerializer responseSerializer;
		
		private NonIndexableItemStatisticSerializer statisticSerializer;
		
		public static GetNonIndexableItemStatisticsResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetNonIndexableItemStatisticsResponseSerializer result = SerializerCache.Get<GetNonIndexableItemStatisticsResponseSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new GetNonIndexableItemStatisticsResponseSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public GetNonIndexableItemStatisticsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Obtained with a null element name, so its output has no wrapper tag and sits
			// directly inside this response element.
			responseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void Serialize(XmlWriter writer, GetNonIndexableItemStatisticsResponse value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			responseSerializer.Serialize(writer, value);
			
			// A null collection skips the list element entirely, while an empty one produces an
			// empty NonIndexableItemStatistics element.
			if (value.NonIndexableItemStatistics != null)
			{
				writer.WriteStartElement("m", "NonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages");
				
				foreach (var item in value.NonIndexableItemStatistics)
				{
					// The item serializer is fetched from the cache on each pass and stored in the
					// field before use.
					statisticSerializer = NonIndexableItemStatisticSerializer.GetInstance("NonIndexableItemStatistic", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					statisticSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
