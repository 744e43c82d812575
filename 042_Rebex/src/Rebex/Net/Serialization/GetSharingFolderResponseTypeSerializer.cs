/*
 * Writes a get-sharing-folder response: the common response-message children, followed by
 * m:SharingFolderId when the response holds a folder id. The folder id goes through
 * FolderIdTypeSerializer with a tag in the messages namespace.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class GetSharingFolderResponseTypeSerializer : XmlSerializable<GetSharingFolderResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private FolderIdTypeSerializer sharingFolderIdSerializer;
		
		public static GetSharingFolderResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<GetSharingFolderResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new GetSharingFolderResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public GetSharingFolderResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name keeps the status fields inline, ahead of SharingFolderId.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, GetSharingFolderResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null SharingFolderId leaves only the response-message fields in this element.
			if ((value.SharingFolderId != null)) {
				sharingFolderIdSerializer = FolderIdTypeSerializer.CreateFromTagName("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				sharingFolderIdSerializer.WriteContent(writer, value.SharingFolderId);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
