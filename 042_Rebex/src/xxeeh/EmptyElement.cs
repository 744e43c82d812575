/*
 * Writes XML elements that have no content, sharing one instance per namespace and name through a
 * cache and closing each start tag at once.
 */
namespace xxeeh
{
	internal class EmptyElement : zwemy
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElement cached = zisuh.wrqqn<EmptyElement>(xmlNamespace + "/" + elementName);
			EmptyElement element;
			if (cached != null)
			{
				element = cached;
			}
			else
			{
				element = new EmptyElement(elementName, xmlNamespace);
				zisuh.gbcdu(element);
			}
			return element;
		}
		public EmptyElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		public void Write(System.Xml.XmlWriter writer, xyjsa context)
		{
			if (zimpc != null)
			{
				// zimpc is passed as the local name; when it is null, nothing is written.
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
				if (zimpc != null)
				{
					writer.WriteEndElement();
				}
			}
		}
	}
}
