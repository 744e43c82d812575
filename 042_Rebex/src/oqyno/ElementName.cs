/*
 * Looks up an ElementName by a key built from its namespace and local name, creating one and
 * passing it to uuzih when the lookup returns null, and writes it as an empty element.
 */
using System.Xml;

namespace oqyno
{
	internal class ElementName : smxpq
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			ElementName elementName = tnjzi.vnqzg<ElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new ElementName(localName, namespaceUri);
				tnjzi.uuzih(elementName);
			}
			return elementName;
		}
		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, bnhos context)
		{
			// When nbbro is null nothing is written; otherwise the start and end tags are emitted
			// back to back, leaving the element empty.
			if (nbbro != null)
			{
				writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
			}
			if (nbbro != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
