/*
 * Writes a FailedMailboxType as an element with four children in fixed order: Mailbox, ErrorCode,
 * ErrorMessage and IsArchive. The result writers in this namespace fetch it from the cache for
 * each entry of their FailedMailboxes lists.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class FailedMailbox : XmlElementWriter<FailedMailboxType> {

		public FailedMailbox (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new FailedMailbox Get (string elementName, string xmlNamespace) {
			FailedMailbox obj = ObjectCache.Get<FailedMailbox>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new FailedMailbox(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, FailedMailboxType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// IsArchive is written on every call, and, like the other children, passes
			// BooleanCodingDefinition.ZeroOne to ValueWriter as the boolean coding.
			ValueWriter.WriteValue (writer, value.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
