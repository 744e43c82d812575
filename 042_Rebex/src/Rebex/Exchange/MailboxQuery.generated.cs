/*
 * Writes a MailboxQueryType as a Query child followed by an optional MailboxSearchScopes list,
 * delegating each scope to the cached MailboxSearchScope writer. SearchMailboxesResult uses it for
 * every entry of its SearchQueries list.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class MailboxQuery : XmlElementWriter<MailboxQueryType> {

		private MailboxSearchScope m_mailboxSearchScopeType;

		public MailboxQuery (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new MailboxQuery Get (string elementName, string xmlNamespace) {
			MailboxQuery obj = ObjectCache.Get<MailboxQuery>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new MailboxQuery(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, MailboxQueryType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// The wrapper is skipped only when the list is null. An empty list still produces an
			// empty MailboxSearchScopes element, and entries keep their list order.
			if (value.MailboxSearchScopes != null) {
				writer.WriteStartElement ("t", "MailboxSearchScopes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MailboxSearchScopeType item in value.MailboxSearchScopes) {
					m_mailboxSearchScopeType = MailboxSearchScope.Get ("MailboxSearchScope", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_mailboxSearchScopeType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
