/*
 * Writes the parts shared by the add, get, remove and update delegate responses. First come the
 * generic response-message children, then an m:ResponseMessages wrapper holding one entry per
 * delegate-user result. Those serializers call WriteDelegateResponse with a null tag name, so
 * everything here lands inside their own element. The class derives from the untyped base and
 * exposes a named method rather than WriteContent.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class BaseDelegateResponseMessageTypeSerializer : XmlSerializableBase {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private DelegateUserResponseMessageTypeSerializer delegateUserResponseSerializer;
		
		public static BaseDelegateResponseMessageTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<BaseDelegateResponseMessageTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new BaseDelegateResponseMessageTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public BaseDelegateResponseMessageTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// The shared response-message serializer is fetched with a null tag name, so it writes
			// only its children.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public void WriteDelegateResponse(System.Xml.XmlWriter writer, BaseDelegateResponseMessageType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null list writes no wrapper at all. An empty list writes an empty
			// m:ResponseMessages element.
			if ((value.ResponseMessages != null)) {
				writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (DelegateUserResponseMessageType responseValue in value.ResponseMessages) {
					// The entry serializer is fetched from the store on every iteration with an
					// empty tag name under the messages namespace. The field only keeps the last
					// instance fetched.
					delegateUserResponseSerializer = DelegateUserResponseMessageTypeSerializer.CreateFromTagName("", "http://schemas.microsoft.com/exchange/services/2006/messages");
					delegateUserResponseSerializer.WriteContent(writer, responseValue);
				}
				writer.WriteEndElement();
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
