/*
 * Writes a ConvertId response: the common response-message children first, then the converted id
 * under m:AlternateId when one is present. The output order follows the call order, so the status
 * fields always come before AlternateId within the same element.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class ConvertIdResponseMessageTypeSerializer : XmlSerializable<ConvertIdResponseMessageType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private AlternateIdBaseTypeSerializer alternateIdSerializer;
		
		public static ConvertIdResponseMessageTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<ConvertIdResponseMessageTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new ConvertIdResponseMessageTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public ConvertIdResponseMessageTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name makes the shared serializer write its children directly into this
			// element rather than a nested one.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, ConvertIdResponseMessageType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			if ((value.AlternateId != null)) {
				// The alternate-id serializer is called through WriteAlternateId rather than
				// WriteContent. It receives the m:AlternateId tag in the messages namespace.
				alternateIdSerializer = AlternateIdBaseTypeSerializer.CreateFromTagName("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				alternateIdSerializer.WriteAlternateId(writer, value.AlternateId);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
