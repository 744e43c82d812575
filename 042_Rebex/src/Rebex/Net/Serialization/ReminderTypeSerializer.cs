/*
 * Writes a reminder as a sequence of types-namespace elements: Subject, Location, ReminderTime,
 * StartDate, EndDate, ItemId, RecurringMasterItemId, ReminderGroup and UID. Plain fields go
 * through XmlSerializationHelper.WriteElement with no condition. The two id objects are written
 * only when non-null, and ReminderGroup only when its Specified flag is set. The call order fixes
 * the element order in the output.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class ReminderTypeSerializer : XmlSerializable<ReminderType> {
		/// <summary>
		/// Shared by both id elements; after a call it points at whichever id serializer was
		/// fetched last.
		/// </summary>
		private ItemIdTypeSerializer itemIdSerializer;
		
		public static ReminderTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<ReminderTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new ReminderTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public ReminderTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, ReminderType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			
			XmlSerializationHelper.WriteElement(writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.Location, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.ReminderTime, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.EndDate, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if ((value.ItemId != null)) {
				// ItemId and RecurringMasterItemId use the same serializer type but are requested
				// under distinct tag names, so they use different cache keys in the store.
				itemIdSerializer = ItemIdTypeSerializer.CreateFromTagName("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.WriteContent(writer, value.ItemId);
			}
			if ((value.RecurringMasterItemId != null)) {
				itemIdSerializer = ItemIdTypeSerializer.CreateFromTagName("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.WriteContent(writer, value.RecurringMasterItemId);
			}
			// ReminderGroup is left out when ReminderGroupSpecified is false, even if a value is
			// assigned.
			if (value.ReminderGroupSpecified) {
				XmlSerializationHelper.WriteElement(writer, value.ReminderGroup, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			}
			// UID comes last in the element list and is written with no condition.
			XmlSerializationHelper.WriteElement(writer, value.UID, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
