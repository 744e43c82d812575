/*
 * Writes a get-room-lists response: the common response-message children, then an m:RoomLists
 * wrapper with one t:Address element per room list. Each entry is written by the email-address
 * serializer.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class GetRoomListsResponseTypeSerializer : XmlSerializable<GetRoomListsResponseType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private EmailAddressTypeSerializer addressSerializer;
		
		public static GetRoomListsResponseTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<GetRoomListsResponseTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new GetRoomListsResponseTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public GetRoomListsResponseTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, GetRoomListsResponseType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null RoomLists omits the wrapper, while an empty list still writes an empty
			// m:RoomLists element. The wrapper uses the messages prefix and namespace, but its
			// Address children use the types namespace.
			if ((value.RoomLists != null)) {
				writer.WriteStartElement("m", "RoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (EmailAddressType addressValue in value.RoomLists) {
					// Each room list is an email address, so the same serializer type that writes
					// room ids is used here under the Address tag.
					addressSerializer = EmailAddressTypeSerializer.CreateFromTagName("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.WriteContent(writer, addressValue);
				}
				writer.WriteEndElement();
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
