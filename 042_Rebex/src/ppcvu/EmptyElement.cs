/*
 * Represents an element written with no content, reused per namespace and name through qrvpg
 * lookups; Write emits a start tag and its end tag together.
 */
using System.Xml;

namespace ppcvu
{
	internal class EmptyElement : kpegs
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, e.g. "ns/item".
			EmptyElement element = qrvpg.copfp<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				qrvpg.klauf(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, oaejj context)
		{
			// Both tags depend on sieov, so either both are written or neither.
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
