/*
 * Writes an XML element with no content; instances are looked up by a namespace-and-name key, and
 * a new one is built and passed to qrvpg.klauf on a miss.
 */
using System.Xml;

namespace ppcvu
{
	internal class EmptyXmlElement : kpegs
	{
		public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, e.g. "urn:x" and "item" give
			// "urn:x/item".
			EmptyXmlElement element = qrvpg.copfp<EmptyXmlElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyXmlElement(elementName, xmlNamespace);
				qrvpg.klauf(element);
			}
			return element;
		}

		public EmptyXmlElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, gocwa context)
		{
			// When sieov is null nothing is written; otherwise the start tag is immediately
			// closed.
			if (sieov != null)
			{
				writer.WriteStartElement(yevcn.inhbx(ihibc), sieov, ihibc);
			}
			if (sieov != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
