/*
 * Writes a SetUserOofSettings response consisting only of the common response-message children.
 * They are placed inside this serializer's element or, with a null tag name, directly in the
 * caller's element. The instance is cached in the store under the namespace plus tag name.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class SetUserOofSettingsResponseTypeSerializer : XmlSerializable<SetUserOofSettingsResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		
		public static SetUserOofSettingsResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<SetUserOofSettingsResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new SetUserOofSettingsResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public SetUserOofSettingsResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// Created without a tag name so the shared serializer contributes children only,
			// without a second wrapper.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, SetUserOofSettingsResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
