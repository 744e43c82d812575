/*
 * Writes a delegate's per-folder permission levels as child elements in the types namespace, in a
 * fixed order: calendar, tasks, inbox, contacts, notes, journal. Each level is emitted only when
 * its matching Specified flag is true, so an unset level is left out of the output. With every
 * flag false the result is just the empty wrapper element, or nothing at all when the tag name is
 * null. DelegateUserTypeSerializer calls this under the DelegatePermissions tag.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class DelegatePermissionsTypeSerializer : XmlSerializable<DelegatePermissionsType> {
		
		public static DelegatePermissionsTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<DelegatePermissionsTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new DelegatePermissionsTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public DelegatePermissionsTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, DelegatePermissionsType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			// The Specified flag, not the level value, decides output. For example, a
			// CalendarFolderPermissionLevel that was assigned while
			// CalendarFolderPermissionLevelSpecified stays false writes nothing.
			if (value.CalendarFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.CalendarFolderPermissionLevel, "CalendarFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.TasksFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.TasksFolderPermissionLevel, "TasksFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.InboxFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.InboxFolderPermissionLevel, "InboxFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.ContactsFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.ContactsFolderPermissionLevel, "ContactsFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.NotesFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.NotesFolderPermissionLevel, "NotesFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (value.JournalFolderPermissionLevelSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.JournalFolderPermissionLevel, "JournalFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
