/*
 * Looks up or creates and registers an element by namespace and name, and writes it as a start tag
 * closed at once.
 */
namespace kjkwg
{
	internal class EmptyElement : yorbm
	{
		public static EmptyElement Get(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, e.g. "urn:x" and "item" give
			// "urn:x/item".
			EmptyElement element = udcke.koauq<EmptyElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new EmptyElement(name, namespaceUri);
				udcke.decpr(element);
			}
			return element;
		}
		public EmptyElement(string name, string namespaceUri) : base(name, namespaceUri) {}
		public void Write(System.Xml.XmlWriter writer, hvocc context)
		{
			// When widaa is null nothing is written; otherwise widaa is the local name and raeox
			// the namespace.
			if (this.widaa != null)
			{
				writer.WriteStartElement(cswcw.mswso(this.raeox), this.widaa, this.raeox);
			}
			if (this.widaa != null)
			{
				writer.WriteEndElement();
			}
		}	
	}
}
