/*
 * Finds an element name in pokac by namespace and local name, creating and registering one if none
 * is found, and writes it as an empty XML element.
 */
using System.Xml;

namespace kpocv
{
	internal class XmlElementName : fvppn
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key is the namespace, a slash, then the local name, so "urn:x" with "item" gives
			// "urn:x/item".
			XmlElementName item = pokac.bbqqi<XmlElementName>(namespaceUri + "/" + localName);
			if (item == null)
			{
				item = new XmlElementName(localName, namespaceUri);
				pokac.ftzza(item);
			}
			return item;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, ihdzz context)
		{
			if (qarpm != null)
			{
				writer.WriteStartElement(fvdbg.nzycz(yimww), qarpm, yimww);
			}
			// The end tag follows the start tag at once, so the element has no content; nothing is
			// written when qarpm is null.
			if (qarpm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
