/*
 * Looks up or creates an element keyed by namespace and local name, and writes it as an empty
 * prefixed XML element.
 */
using System.Xml;

namespace pgdhn
{
	internal class QualifiedElement : sknhi
	{
		public static QualifiedElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			QualifiedElement element = yewjh.srbdm<QualifiedElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new QualifiedElement(localName, namespaceUri);
				yewjh.zuhto(element);
			}
			return element;
		}

		public QualifiedElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, eccrq context)
		{
			if (jemxu != null)
			{
				writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
			}
			// Nothing is written between start and end, so the output is an empty element.
			if (jemxu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
