/*
 * Writes a GetSearchableMailboxesResponseMessageType as the shared response fields followed by an
 * optional SearchMailboxesResult element. That result's own writer then emits queries, counts,
 * items, failures, refiners and mailbox statistics.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class GetSearchableMailboxesResponseMessage : XmlElementWriter<GetSearchableMailboxesResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private SearchMailboxesResult m_searchMailboxesResultSearchMailboxesResultWriter;

		public GetSearchableMailboxesResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new GetSearchableMailboxesResponseMessage Get (string elementName, string xmlNamespace) {
			GetSearchableMailboxesResponseMessage obj = ObjectCache.Get<GetSearchableMailboxesResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new GetSearchableMailboxesResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, GetSearchableMailboxesResponseMessageType value) {
			// With a null ElementName, this writer produces only the children, leaving the caller
			// to supply the enclosing element.
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			m_responseMessageWriter.Write (writer, value);
			if (value.SearchMailboxesResult != null) {
				// The result element is always named SearchMailboxesResult in the messages
				// namespace, whatever this writer's own element name is.
				m_searchMailboxesResultSearchMailboxesResultWriter = SearchMailboxesResult.Get ("SearchMailboxesResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_searchMailboxesResultSearchMailboxesResultWriter.Write (writer, value.SearchMailboxesResult);
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
