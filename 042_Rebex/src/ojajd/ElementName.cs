/*
 * Keeps one shared ElementName per namespace and local name, and writes it as an empty XML
 * element.
 */
using System.Xml;

using Rebex.Net;

namespace ojajd
{
	internal class ElementName: umjqr
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "urn:x" and "item"
			// give "urn:x/item".
			ElementName name = dmgng.nvwcg<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				// Registering the new instance lets later calls with the same key reuse it.
				dmgng.kgqki(name);
			}

			return name;

		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, ayuvj context)
		{
			if (kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
			}
			// The end element is written right after the start, so no content is written between
			// them.
			if (kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
