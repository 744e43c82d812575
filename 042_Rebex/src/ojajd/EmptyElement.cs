/*
 * Writes an element with no content: GetOrCreate looks one up through dmgng by namespace and local
 * name before making a new one, and Write emits it only when kjijm is set.
 */
using System.Xml;
namespace ojajd
{
	internal class EmptyElement : umjqr
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// Lookup key joins namespace and name, e.g. "urn:a" and "b" give "urn:a/b".
			EmptyElement element = dmgng.nvwcg<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				dmgng.kgqki(element);
			}
			
			return element;
		}
		
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		
		public void Write(XmlWriter writer, opjqy context)
		{
			if (kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
			}
			
			// Nothing is written between start and end, so XmlWriter emits a self-closing tag.
			if (kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
