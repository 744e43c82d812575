/*
 * Writes a GetDiscoverySearchConfiguration response. Inside the optional wrapper element,
 * ResponseMessageSerializer first writes the shared response fields of the same value. Each
 * configuration is then placed inside a DiscoverySearchConfigurations list element. The list
 * element carries the messages namespace with prefix m, while
 * DiscoverySearchConfigurationSerializer writes each item in the types namespace.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for a response holding 'DiscoverySearchConfigurations' elements.</summary>
	internal class GetDiscoverySearchConfigurationResponseSerializer : XSerializer<GetDiscoverySearchConfigurationResponse>
	{
		private ResponseMessageSerializer responseSerializer;
		
		private DiscoverySearchConfigurationSerializer configurationSerializer;
		
		public static GetDiscoverySearchConfigurationResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetDiscoverySearchConfigurationResponseSerializer result = SerializerCache.Get<GetDiscoverySearchConfigurationResponseSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new GetDiscoverySearchConfigurationResponseSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public GetDiscoverySearchConfigurationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Fetched with a null element name, so the response-message fields are written inline
			// into this element rather than under a tag of their own; the cache key becomes the
			// namespace followed by a bare slash.
			responseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void Serialize(XmlWriter writer, GetDiscoverySearchConfigurationResponse value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			responseSerializer.Serialize(writer, value);
			
			// A null collection writes no list element; an empty one yields an empty
			// DiscoverySearchConfigurations element.
			if (value.DiscoverySearchConfigurations != null)
			{
				writer.WriteStartElement("m", "DiscoverySearchConfigurations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				
				foreach (var item in value.DiscoverySearchConfigurations)
				{
					configurationSerializer = DiscoverySearchConfigurationSerializer.GetInstance("DiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					configurationSerializer.Serialize(writer, item);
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
