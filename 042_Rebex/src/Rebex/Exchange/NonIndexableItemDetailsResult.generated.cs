/*
 * Writes a NonIndexableItemDetailsResultType as two optional lists. Entries in Items become
 * NonIndexableItemDetail elements, and entries in FailedMailboxes become FailedMailbox elements.
 * Both wrappers carry the fixed prefix t and the types namespace, and Items always comes before
 * FailedMailboxes.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class NonIndexableItemDetailsResult : XmlElementWriter<NonIndexableItemDetailsResultType> {

		private NonIndexableItemDetail m_nonIndexableItemDetailType;
		private FailedMailbox m_failedMailboxType;

		public NonIndexableItemDetailsResult (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new NonIndexableItemDetailsResult Get (string elementName, string xmlNamespace) {
			NonIndexableItemDetailsResult obj = ObjectCache.Get<NonIndexableItemDetailsResult>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new NonIndexableItemDetailsResult(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, NonIndexableItemDetailsResultType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			// Each list is handled the same way. Null writes nothing, an empty list writes an
			// empty wrapper, and a list of two writes the wrapper with two children.
			if (value.Items != null) {
				writer.WriteStartElement ("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (NonIndexableItemDetailType item in value.Items) {
					m_nonIndexableItemDetailType = NonIndexableItemDetail.Get ("NonIndexableItemDetail", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_nonIndexableItemDetailType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (value.FailedMailboxes != null) {
				writer.WriteStartElement ("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (FailedMailboxType item in value.FailedMailboxes) {
					// Item writers are looked up from the cache once per entry; the fields just
					// hold the last one fetched.
					m_failedMailboxType = FailedMailbox.Get ("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_failedMailboxType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
