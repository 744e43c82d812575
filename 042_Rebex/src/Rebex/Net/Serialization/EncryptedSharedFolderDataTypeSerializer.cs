/*
 * Writes an encrypted shared-folder data entry as an empty element: only the opening and closing
 * tags are emitted, and no property of the value is read. With a null tag name the call produces
 * no output at all. GetSharingMetadataResponseTypeSerializer uses it once per entry of its
 * collection.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class EncryptedSharedFolderDataTypeSerializer : XmlSerializable<EncryptedSharedFolderDataType> {
		
		public static EncryptedSharedFolderDataTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<EncryptedSharedFolderDataTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new EncryptedSharedFolderDataTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public EncryptedSharedFolderDataTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, EncryptedSharedFolderDataType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
