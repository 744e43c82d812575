/*
 * Caches element tags by namespace and local name, creating and registering one when lookup
 * misses, and writes a tag as an empty XML element.
 */
using System.Xml;

namespace czpti
{
	internal class ElementTag : zvbxx
	{
		public static ElementTag GetOrCreate(string localName, string namespaceUri)
		{
			// Key is namespace, slash, local name, e.g. "urn:a/item".
			ElementTag tag = swofx.rmcfm<ElementTag>(namespaceUri + "/" + localName);
			if (tag == null)
			{
				tag = new ElementTag(localName, namespaceUri);
				swofx.myyhn(tag);
			}
			return tag;
		}
		
		public ElementTag(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		
		public void WriteEmpty(XmlWriter writer, mhyai context)
		{
			if (btflv != null)
			{
				// The start is closed at once, leaving no content; nothing is written when btflv
				// is null.
				writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
			}
			if (btflv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
