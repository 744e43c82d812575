/*
 * Writes a room by placing the base-room content, the Id address, inside this serializer's
 * element. FindRoomsResponseTypeSerializer uses it under the Room tag.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class RoomTypeSerializer : XmlSerializable<RoomType> {
		private BaseRoomTypeSerializer baseRoomSerializer;
		
		public static RoomTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<RoomTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new RoomTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public RoomTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name makes the base-room serializer write Id directly inside this room's
			// element.
			baseRoomSerializer = BaseRoomTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, RoomType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			baseRoomSerializer.WriteContent(writer, value);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
