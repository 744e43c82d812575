/*
 * Serializes a DeleteMailboxHoldResponseMessageType to XML. The shared response fields are written
 * first through a ResponseMessage writer, then an optional MailboxHoldResult child. Writers are
 * cached per namespace and element name and reused through Get.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class DeleteMailboxHoldResponseMessage : XmlElementWriter<DeleteMailboxHoldResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private MailboxHoldResult m_mailboxHoldResultMailboxHoldResultWriter;

		public DeleteMailboxHoldResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The base writer gets a null element name. In the pattern these writers follow, that
			// means its fields are written inside this element with no wrapper of their own.
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new DeleteMailboxHoldResponseMessage Get (string elementName, string xmlNamespace) {
			DeleteMailboxHoldResponseMessage obj = ObjectCache.Get<DeleteMailboxHoldResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new DeleteMailboxHoldResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, DeleteMailboxHoldResponseMessageType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			m_responseMessageWriter.Write (writer, value);
			// The result goes into the messages namespace, not the types namespace. A null result
			// leaves the child out entirely.
			if (value.MailboxHoldResult != null) {
				m_mailboxHoldResultMailboxHoldResultWriter = MailboxHoldResult.Get ("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_mailboxHoldResultMailboxHoldResultWriter.Write (writer, value.MailboxHoldResult);
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
