/*
 * Keeps one shared definition per namespace and local name, and writes it as an element with no
 * content.
 */
namespace brisalix
{
	using System.Xml;

	internal class EmptyElementDefinition : hwxsq
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementDefinition element = taooa.wploa<EmptyElementDefinition>(namespaceUri + "/" + localName);
			if (element == null) {
				element = new EmptyElementDefinition(localName, namespaceUri);
				// Registering the new instance makes later calls with the same pair return it.
				taooa.ipcex(element);
			}
			return element;
		}
		public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void WriteTo(XmlWriter writer, czlzr context)
		{
			if (ncfjp != null) {
				// When ncfjp is null nothing is written; otherwise the start and end tags are
				// written back to back, so the element gets no children.
				writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
			}
			if (ncfjp != null) {
				writer.WriteEndElement();
			}
		}
	}
}
