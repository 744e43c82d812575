/*
 * Writes an XML element with no content, reusing one cached instance per namespace and local name.
 */
using System.Xml;

namespace amimk
{
	internal class EmptyXmlElement : qkxqu
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key is the namespace URI, a slash, then the local name.
			EmptyXmlElement element = upsae.wcejb<EmptyXmlElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyXmlElement(localName, namespaceUri);
				upsae.rlibw(element);
			}
			return element;
		}

		public EmptyXmlElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, ggoay context)
		{
			// When jdalw is null nothing is written; otherwise the end tag follows the start tag
			// directly, so the element has no content.
			if (jdalw != null)
			{
				writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
			}
			if (jdalw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
