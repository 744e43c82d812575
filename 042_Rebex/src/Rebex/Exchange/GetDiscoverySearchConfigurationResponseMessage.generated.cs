/*
 * Writes a GetDiscoverySearchConfigurationResponseMessageType. The common response fields come
 * first via a ResponseMessage writer, then an optional DiscoverySearchConfigurations list in the
 * messages namespace. Each list entry is written by the DiscoverySearchConfiguration writer in the
 * types namespace.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class GetDiscoverySearchConfigurationResponseMessage : XmlElementWriter<GetDiscoverySearchConfigurationResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private DiscoverySearchConfiguration m_discoverySearchConfigurationType;

		public GetDiscoverySearchConfigurationResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Fetched once at construction with a null element name, so the inherited response
			// fields are written inline into this element.
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new GetDiscoverySearchConfigurationResponseMessage Get (string elementName, string xmlNamespace) {
			GetDiscoverySearchConfigurationResponseMessage obj = ObjectCache.Get<GetDiscoverySearchConfigurationResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new GetDiscoverySearchConfigurationResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, GetDiscoverySearchConfigurationResponseMessageType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			m_responseMessageWriter.Write (writer, value);
			if (value.DiscoverySearchConfigurations != null) {
				// The wrapper uses the fixed prefix m and the messages namespace, while each entry
				// inside it uses the types namespace. A null list skips the wrapper, and an empty
				// one writes it empty.
				writer.WriteStartElement ("m", "DiscoverySearchConfigurations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (DiscoverySearchConfigurationType item in value.DiscoverySearchConfigurations) {
					m_discoverySearchConfigurationType = DiscoverySearchConfiguration.Get ("DiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_discoverySearchConfigurationType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
