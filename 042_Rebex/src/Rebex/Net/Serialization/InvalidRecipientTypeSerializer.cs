/*
 * Writes an invalid recipient as SmtpAddress, ResponseCode and MessageText child elements in the
 * types namespace, in that order.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class InvalidRecipientTypeSerializer : XmlSerializable<InvalidRecipientType> {
		
		public static InvalidRecipientTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<InvalidRecipientTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new InvalidRecipientTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public InvalidRecipientTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, InvalidRecipientType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			// All three fields are passed to the helper with no Specified flag or null check here.
			// Whether an empty field produces an element is therefore decided by
			// XmlSerializationHelper.WriteElement.
			XmlSerializationHelper.WriteElement(writer, value.SmtpAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.ResponseCode, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.MessageText, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
