/*
 * Yields one shared element object per namespace-and-name key and writes it as an empty XML
 * element, emitting nothing when ipybs is null.
 */
using System.Xml;

namespace hljlg
{
	internal class EmptyXmlElement : xbzuv
	{
		public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// Lookup key joins namespace and name, e.g. "ns" and "a" give "ns/a".
			EmptyXmlElement element = truwi.mpwss<EmptyXmlElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyXmlElement(elementName, xmlNamespace);
				truwi.yaenw(element);
			}
			return element;
		}

		public EmptyXmlElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, dmurb context)
		{
			if (ipybs != null)
			{
				// The prefix is derived from hayfx through hdfjh.wxjrt.
				writer.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
			}
			if (ipybs != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
