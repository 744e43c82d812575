/*
 * Writes a MailboxType as an element holding a MailboxId child and a PrimarySmtpAddress child in
 * the Exchange types namespace. SearchPreviewItem uses it for an item's Mailbox.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class Mailbox : XmlElementWriter<MailboxType> {

		public Mailbox (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new Mailbox Get (string elementName, string xmlNamespace) {
			Mailbox obj = ObjectCache.Get<Mailbox>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new Mailbox(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, MailboxType value) {
			// When ElementName is null, both children are written into the caller's open element
			// with no tag of this writer's own.
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.MailboxId, "MailboxId", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
