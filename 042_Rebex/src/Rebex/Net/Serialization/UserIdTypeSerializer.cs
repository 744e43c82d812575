/*
 * Writes a user id as SID, PrimarySmtpAddress, DisplayName, DistinguishedUser and
 * ExternalUserIdentity elements in the types namespace, in that order. DelegateUserTypeSerializer
 * uses it under the UserId tag.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class UserIdTypeSerializer : XmlSerializable<UserIdType> {
		
		public static UserIdTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<UserIdTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new UserIdTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public UserIdTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, UserIdType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			// These fields go to the helper without checks; only DistinguishedUser is gated by a
			// Specified flag.
			XmlSerializationHelper.WriteElement(writer, value.SID, "SID", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			// When DistinguishedUserSpecified is false the element is omitted even if
			// DistinguishedUser holds a value. ExternalUserIdentity is written next regardless.
			if (value.DistinguishedUserSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.DistinguishedUser, "DistinguishedUser", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			XmlSerializationHelper.WriteElement(writer, value.ExternalUserIdentity, "ExternalUserIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
