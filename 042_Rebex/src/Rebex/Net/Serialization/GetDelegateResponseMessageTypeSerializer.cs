/*
 * Writes a get-delegate response: the shared delegate-response body (status fields and the
 * ResponseMessages list), then DeliverMeetingRequests in the messages namespace when its Specified
 * flag is set. It differs from the add, remove and update variants only by that trailing element.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class GetDelegateResponseMessageTypeSerializer : XmlSerializable<GetDelegateResponseMessageType> {
		private BaseDelegateResponseMessageTypeSerializer delegateResponseSerializer;
		
		public static GetDelegateResponseMessageTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<GetDelegateResponseMessageTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new GetDelegateResponseMessageTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public GetDelegateResponseMessageTypeSerializer(string localName, string ns) : base(localName, ns)
		{
			// A null tag name makes the base body go inline, ahead of DeliverMeetingRequests.
			delegateResponseSerializer = BaseDelegateResponseMessageTypeSerializer.CreateFromTagName(null, ns);
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, GetDelegateResponseMessageType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			delegateResponseSerializer.WriteDelegateResponse(writer, value);
			// Skipped entirely when DeliverMeetingRequestsSpecified is false, whatever value
			// DeliverMeetingRequests holds.
			if (value.DeliverMeetingRequestsSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.DeliverMeetingRequests, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", IncludeInSchema.False);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
