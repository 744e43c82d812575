/*
 * Writes an XML element with no content, reusing one instance per namespace and local name through
 * a shared lookup.
 */
using System.Xml;

namespace ojajd
{
	internal class EmptyElementName : umjqr
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name, e.g. "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementName element = dmgng.nvwcg<EmptyElementName>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElementName(localName, namespaceUri);
				dmgng.kgqki(element);
			}
			return element;
		}

		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, nmjmk context)
		{
			// When kjijm is null nothing is written at all.
			if (kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
			}
			// The end element follows the start directly, so the element has no content.
			if (kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
