/*
 * Writes a get-sharing-metadata response: the common response-message children, then two optional
 * lists in a fixed order, EncryptedSharedFolderDataCollection and then InvalidRecipients. Each
 * list gets its own wrapper element in the messages namespace, and each entry is written by a
 * per-type serializer under a types-namespace tag. A null list is omitted completely, while an
 * empty list yields an empty wrapper. Entry serializers are fetched from the store inside each
 * loop, and the fields keep the last one used.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class GetSharingMetadataResponseTypeSerializer : XmlSerializable<GetSharingMetadataResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private EncryptedSharedFolderDataTypeSerializer encryptedSharedFolderDataSerializer;
		private InvalidRecipientTypeSerializer invalidRecipientSerializer;
		
		public static GetSharingMetadataResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<GetSharingMetadataResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new GetSharingMetadataResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public GetSharingMetadataResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, GetSharingMetadataResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			if ((value.EncryptedSharedFolderDataCollection != null)) {
				writer.WriteStartElement("m", "EncryptedSharedFolderDataCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Each entry becomes an empty EncryptedSharedFolderData element, because its
				// serializer reads no properties. For example, three entries give three empty
				// elements inside the wrapper.
				foreach (EncryptedSharedFolderDataType folderDataValue in value.EncryptedSharedFolderDataCollection) {
					encryptedSharedFolderDataSerializer = EncryptedSharedFolderDataTypeSerializer.CreateFromTagName("EncryptedSharedFolderData", "http://schemas.microsoft.com/exchange/services/2006/types");
					encryptedSharedFolderDataSerializer.WriteContent(writer, folderDataValue);
				}
				writer.WriteEndElement();
			}
			if ((value.InvalidRecipients != null)) {
				writer.WriteStartElement("m", "InvalidRecipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Each invalid recipient becomes an InvalidRecipient element with SmtpAddress,
				// ResponseCode and MessageText children.
				foreach (InvalidRecipientType recipientValue in value.InvalidRecipients) {
					invalidRecipientSerializer = InvalidRecipientTypeSerializer.CreateFromTagName("InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types");
					invalidRecipientSerializer.WriteContent(writer, recipientValue);
				}
				writer.WriteEndElement();
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
