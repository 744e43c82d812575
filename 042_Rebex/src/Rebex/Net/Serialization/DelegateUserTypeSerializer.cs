/*
 * Writes a delegate user as t:UserId, t:DelegatePermissions, then the two optional flags
 * ReceiveCopiesOfMeetingMessages and ViewPrivateItems, in that order. Nested objects are skipped
 * when null and the flags when their Specified property is false, so only the parts set on the
 * object appear. Child serializers come from the shared store with fixed tag names in the types
 * namespace. The fields only keep the most recently fetched instance.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class DelegateUserTypeSerializer : XmlSerializable<DelegateUserType> {
		private UserIdTypeSerializer userIdSerializer;
		private DelegatePermissionsTypeSerializer delegatePermissionsSerializer;
		
		public static DelegateUserTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<DelegateUserTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new DelegateUserTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public DelegateUserTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, DelegateUserType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			if ((value.UserId != null)) {
				userIdSerializer = UserIdTypeSerializer.CreateFromTagName("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
				userIdSerializer.WriteContent(writer, value.UserId);
			}
			if ((value.DelegatePermissions != null)) {
				delegatePermissionsSerializer = DelegatePermissionsTypeSerializer.CreateFromTagName("DelegatePermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				delegatePermissionsSerializer.WriteContent(writer, value.DelegatePermissions);
			}
			// Both booleans follow the Specified pattern. A false value is still written when its
			// flag is set, and a true value is dropped when the flag is clear.
			if (value.ReceiveCopiesOfMeetingMessagesSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.ReceiveCopiesOfMeetingMessages, "ReceiveCopiesOfMeetingMessages", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.ViewPrivateItemsSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.ViewPrivateItems, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
