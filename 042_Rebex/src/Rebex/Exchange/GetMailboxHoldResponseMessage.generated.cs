/*
 * Writes a GetMailboxHoldResponseMessageType. The shared response fields are emitted through a
 * ResponseMessage writer, then, when present, a MailboxHoldResult element in the messages
 * namespace.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class GetMailboxHoldResponseMessage : XmlElementWriter<GetMailboxHoldResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private MailboxHoldResult m_mailboxHoldResultMailboxHoldResultWriter;

		public GetMailboxHoldResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new GetMailboxHoldResponseMessage Get (string elementName, string xmlNamespace) {
			GetMailboxHoldResponseMessage obj = ObjectCache.Get<GetMailboxHoldResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new GetMailboxHoldResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, GetMailboxHoldResponseMessageType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			// The base fields must come before MailboxHoldResult, because the call order here sets
			// the child order in the XML.
			m_responseMessageWriter.Write (writer, value);
			if (value.MailboxHoldResult != null) {
				// The result writer is fetched from the cache on each call rather than in the
				// constructor. A null result writes nothing for this child.
				m_mailboxHoldResultMailboxHoldResultWriter = MailboxHoldResult.Get ("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_mailboxHoldResultMailboxHoldResultWriter.Write (writer, value.MailboxHoldResult);
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
