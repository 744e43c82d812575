/*
 * Writes a room's Id as a t:Id email-address element, optionally inside this serializer's own
 * element when it was created with a tag name. RoomTypeSerializer uses it with a null tag name so
 * the room content goes inline into the Room element.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class BaseRoomTypeSerializer : XmlSerializable<BaseRoomType> {
		private EmailAddressTypeSerializer idSerializer;
		
		public static BaseRoomTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<BaseRoomTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new BaseRoomTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public BaseRoomTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, BaseRoomType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			// When Id is null nothing is written between the wrapper tags, so the wrapper comes
			// out empty.
			if ((value.Id != null)) {
				idSerializer = EmailAddressTypeSerializer.CreateFromTagName("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
				idSerializer.WriteContent(writer, value.Id);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
