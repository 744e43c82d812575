/*
 * Writes a get-user-configuration response: the common response-message children, then
 * m:UserConfiguration when the response carries a configuration. The configuration serializer
 * writes the name, item id, dictionary entries, XML data and binary data nested beneath that
 * element.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class GetUserConfigurationResponseTypeSerializer : XmlSerializable<GetUserConfigurationResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private UserConfigurationTypeSerializer userConfigurationSerializer;
		
		public static GetUserConfigurationResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<GetUserConfigurationResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new GetUserConfigurationResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public GetUserConfigurationResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name places the status fields directly in this element, ahead of
			// UserConfiguration.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, GetUserConfigurationResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null UserConfiguration writes nothing after the status fields.
			if ((value.UserConfiguration != null)) {
				userConfigurationSerializer = UserConfigurationTypeSerializer.CreateFromTagName("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				userConfigurationSerializer.WriteContent(writer, value.UserConfiguration);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
