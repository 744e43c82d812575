/*
 * Looks up an XML element item by namespace and local name, creating and registering one on a
 * miss, and writes an item as an element with no content.
 */
using System.Xml;

namespace evzpv
{
	internal class ConversationMemberItem : avhgl
	{
		public static ConversationMemberItem GetOrCreate(global::System.String localName, global::System.String namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:x" and "member" give
			// "urn:x/member".
			ConversationMemberItem item = global::evzpv.egbnz.viroq<ConversationMemberItem>(namespaceUri + "/" + localName);
			if (item == null)
			{
				// A new item is built and passed to vlypd only when the lookup returned null.
				item = new ConversationMemberItem(localName, namespaceUri);
				global::evzpv.egbnz.vlypd(item);
			}
			return item;
		}

		public ConversationMemberItem(global::System.String localName, global::System.String namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, vegio context)
		{
			// When ykhgb is null nothing is written; otherwise start and end come back to back,
			// giving an empty element.
			if (ykhgb != null)
			{
				writer.WriteStartElement(global::evzpv.aiopk.acuwn(sgerm), ykhgb, sgerm);
			}
			if (ykhgb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
