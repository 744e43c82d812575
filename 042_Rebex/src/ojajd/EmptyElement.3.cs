/*
 * Writes an element with no content to an XmlWriter, with instances fetched through dmgng by a key
 * built from namespace and local name.
 */
using System.Xml;

namespace ojajd
{
	internal class EmptyElement : umjqr
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:x" and "a" give
			// "urn:x/a".
			EmptyElement a = dmgng.nvwcg<EmptyElement>(namespaceUri + "/" + localName);
			if (a == null)
			{
				a = new EmptyElement(localName, namespaceUri);
				dmgng.kgqki(a);
			}
			return a;
		}
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
			
		}
		
		public void Write(XmlWriter writer, hcjkm context)
		{
			// kjijm goes in the local-name position; when it is null, neither tag is written.
			if (kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
			}
			if (kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
