/*
 * Writes a MailboxHoldResultType as HoldId and Query children followed by an optional
 * MailboxHoldStatuses list. Each list entry is written by a cached MailboxHoldStatus writer. The
 * response writers for getting and for deleting holds both pass their result here.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class MailboxHoldResult : XmlElementWriter<MailboxHoldResultType> {

		private MailboxHoldStatus m_mailboxHoldStatusType;

		public MailboxHoldResult (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new MailboxHoldResult Get (string elementName, string xmlNamespace) {
			MailboxHoldResult obj = ObjectCache.Get<MailboxHoldResult>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new MailboxHoldResult(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, MailboxHoldResultType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.HoldId, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// A null status list omits the MailboxHoldStatuses wrapper. A non-null list always
			// writes the wrapper, empty or not, with one MailboxHoldStatus child per entry.
			if (value.MailboxHoldStatuses != null) {
				writer.WriteStartElement ("t", "MailboxHoldStatuses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MailboxHoldStatusType item in value.MailboxHoldStatuses) {
					// The field only keeps the last writer fetched; the cache lookup is repeated
					// for every entry.
					m_mailboxHoldStatusType = MailboxHoldStatus.Get ("MailboxHoldStatus", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_mailboxHoldStatusType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
