/*
 * Writes a SearchPreviewItemType as a long fixed sequence of children. The sequence runs through
 * identifiers and mailbox, descriptive strings, three recipient lists, timestamps, subject, size,
 * preview, flags and extended properties. Id, Mailbox, ParentId and ExtendedProperties are written
 * only when non-null. The timestamps, Size, Importance, Read and HasAttachment are written only
 * when their Specified flags are true. Nested writers come from ObjectCache by element name and
 * namespace.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class SearchPreviewItem : XmlElementWriter<SearchPreviewItemType> {

		/// <summary>
		/// One field serves both Id and ParentId. It is reassigned with a different element name
		/// each time, so each name gets its own cached writer.
		/// </summary>
		private ItemIdElement m_itemIdElementType;
		private Mailbox m_mailboxType;
		private ExtendedPropertiesAttribute m_extendedPropertiesExtendedPropertiesWriter;

		public SearchPreviewItem (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new SearchPreviewItem Get (string elementName, string xmlNamespace) {
			SearchPreviewItem obj = ObjectCache.Get<SearchPreviewItem>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new SearchPreviewItem(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, SearchPreviewItemType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			if (value.Id != null) {
				m_itemIdElementType = ItemIdElement.Get ("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_itemIdElementType.Write (writer, value.Id);
			}
			if (value.Mailbox != null) {
				m_mailboxType = Mailbox.Get ("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_mailboxType.Write (writer, value.Mailbox);
			}
			if (value.ParentId != null) {
				// Fetching with ParentId instead of Id gives a distinct cached writer whose start
				// tag reads ParentId; after this call, the field points at that writer.
				m_itemIdElementType = ItemIdElement.Get ("ParentId", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_itemIdElementType.Write (writer, value.ParentId);
			}
			ValueWriter.WriteValue (writer, value.ItemClass, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.UniqueHash, "UniqueHash", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.SortValue, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.OwaLink, "OwaLink", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Sender, "Sender", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// Each recipient list writes its wrapper, then one SmtpAddress element per string. A
			// null list writes nothing, and an empty one writes an empty wrapper.
			if (value.ToRecipients != null) {
				writer.WriteStartElement ("t", "ToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Recipient strings go straight to ValueWriter with no per-item writer, each
				// becoming its own SmtpAddress element in list order.
				foreach (String item in value.ToRecipients) {
					ValueWriter.WriteValue (writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
				}
				writer.WriteEndElement ();
			}
			if (value.CcRecipients != null) {
				writer.WriteStartElement ("t", "CcRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (String item in value.CcRecipients) {
					ValueWriter.WriteValue (writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
				}
				writer.WriteEndElement ();
			}
			if (value.BccRecipients != null) {
				writer.WriteStartElement ("t", "BccRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (String item in value.BccRecipients) {
					ValueWriter.WriteValue (writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
				}
				writer.WriteEndElement ();
			}
			// Timestamps are written only when their Specified flag is true. For example,
			// CreatedTimeSpecified false with ReceivedTimeSpecified true emits ReceivedTime but no
			// CreatedTime.
			if (value.CreatedTimeSpecified) {
				ValueWriter.WriteValue (writer, value.CreatedTime, "CreatedTime", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			if (value.ReceivedTimeSpecified) {
				ValueWriter.WriteValue (writer, value.ReceivedTime, "ReceivedTime", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			if (value.SentTimeSpecified) {
				ValueWriter.WriteValue (writer, value.SentTime, "SentTime", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			ValueWriter.WriteValue (writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// Size is gated by SizeSpecified, so a false flag drops it even when the size field is
			// non-zero.
			if (value.SizeSpecified) {
				ValueWriter.WriteValue (writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			ValueWriter.WriteValue (writer, value.Preview, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// Importance is cast to System.Enum and written only when ImportanceSpecified is true.
			if (value.ImportanceSpecified) {
				ValueWriter.WriteValue (writer, (Enum)value.Importance, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			// Read and HasAttachment follow the same Specified rule, each checked on its own.
			if (value.ReadSpecified) {
				ValueWriter.WriteValue (writer, value.Read, "Read", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			if (value.HasAttachmentSpecified) {
				ValueWriter.WriteValue (writer, value.HasAttachment, "HasAttachment", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			// Extended properties go through the cached ExtendedPropertiesAttribute writer under
			// the name ExtendedProperties, and are skipped when null.
			if (value.ExtendedProperties != null) {
				m_extendedPropertiesExtendedPropertiesWriter = ExtendedPropertiesAttribute.Get ("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_extendedPropertiesExtendedPropertiesWriter.Write (writer, value.ExtendedProperties);
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
