/*
 * Writes a find-rooms response: the common response-message children, then an m:Rooms wrapper
 * holding one t:Room element per room. Each room is written by RoomTypeSerializer, which hands its
 * content to the base-room serializer. As a result, every room becomes a Room element containing
 * its Id.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class FindRoomsResponseTypeSerializer : XmlSerializable<FindRoomsResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private RoomTypeSerializer roomSerializer;
		
		public static FindRoomsResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<FindRoomsResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new FindRoomsResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public FindRoomsResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, FindRoomsResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null Rooms list writes no wrapper. An empty list writes an empty m:Rooms element.
			if ((value.Rooms != null)) {
				writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (RoomType roomValue in value.Rooms) {
					// The Room serializer is requested inside the loop with the same namespace and
					// tag name every time.
					roomSerializer = RoomTypeSerializer.CreateFromTagName("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
					roomSerializer.WriteContent(writer, roomValue);
				}
				writer.WriteEndElement();
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
