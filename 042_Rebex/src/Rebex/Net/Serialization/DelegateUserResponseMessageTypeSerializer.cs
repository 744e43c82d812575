/*
 * Writes one delegate-user result: the common response-message children, then the m:DelegateUser
 * element when a delegate user is attached. BaseDelegateResponseMessageTypeSerializer calls it
 * once for each entry of its ResponseMessages list.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class DelegateUserResponseMessageTypeSerializer : XmlSerializable<DelegateUserResponseMessageType> {
		private ResponseMessageTypeSerializer responseMessageSerializer;
		private DelegateUserTypeSerializer delegateUserSerializer;
		
		public static DelegateUserResponseMessageTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<DelegateUserResponseMessageTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new DelegateUserResponseMessageTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public DelegateUserResponseMessageTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// Fetched with a null tag name so the status fields go straight into this element,
			// before DelegateUser.
			responseMessageSerializer = ResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, DelegateUserResponseMessageType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			responseMessageSerializer.WriteContent(writer, value);
			// A null DelegateUser leaves only the response-message fields in the output for this
			// entry.
			if ((value.DelegateUser != null)) {
				delegateUserSerializer = DelegateUserTypeSerializer.CreateFromTagName("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/messages");
				delegateUserSerializer.WriteContent(writer, value.DelegateUser);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
