/*
 * Finds or creates an XML element keyed by namespace and local name, and writes it to an XmlWriter
 * as an empty element.
 */
using System.Xml;

namespace orzeg
{
	internal class ExchangeXmlElement : fquqz
	{
		public static ExchangeXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item".
			ExchangeXmlElement element = cxmnr.mwvgw<ExchangeXmlElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new ExchangeXmlElement(localName, namespaceUri);
				cxmnr.bcqtk(element);
			}
			return element;
		}

		public ExchangeXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, useas context)
		{
			// Nothing is written when ipicf is null; otherwise the start and end tags form an
			// empty element.
			if (ipicf != null)
			{
				writer.WriteStartElement(mgayq.jcrvp(dfmtu), ipicf, dfmtu);
			}
			if (ipicf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
