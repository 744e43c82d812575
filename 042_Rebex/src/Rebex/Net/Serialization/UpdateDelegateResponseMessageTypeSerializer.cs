/*
 * Writes an update-delegate response by opening its own element when it has a tag name. It hands
 * the whole body, the response-message fields and the delegate-user results list, to the shared
 * base delegate-response serializer. No fields specific to the update case are written.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class UpdateDelegateResponseMessageTypeSerializer : XmlSerializable<UpdateDelegateResponseMessageType> {
		private BaseDelegateResponseMessageTypeSerializer delegateResponseSerializer;
		
		public static UpdateDelegateResponseMessageTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<UpdateDelegateResponseMessageTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new UpdateDelegateResponseMessageTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public UpdateDelegateResponseMessageTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name makes the base body go directly into this element.
			delegateResponseSerializer = BaseDelegateResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, UpdateDelegateResponseMessageType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			delegateResponseSerializer.WriteDelegateResponse(writer, value);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
