/*
 * Writes a MailboxHoldStatusType as Mailbox, Status and AdditionalInfo children in the Exchange
 * types namespace, producing one element per entry of a hold result's status list.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class MailboxHoldStatus : XmlElementWriter<MailboxHoldStatusType> {

		public MailboxHoldStatus (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new MailboxHoldStatus Get (string elementName, string xmlNamespace) {
			MailboxHoldStatus obj = ObjectCache.Get<MailboxHoldStatus>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new MailboxHoldStatus(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		/// <summary>
		/// The three children always appear in this order, between this writer's own start and end
		/// tags when ElementName is set.
		/// </summary>
		public override void Write (XmlWriter writer, MailboxHoldStatusType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// Status is boxed as System.Enum before it reaches ValueWriter, which is what the
			// System import at the top of the file is for.
			ValueWriter.WriteValue (writer, (Enum)value.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
