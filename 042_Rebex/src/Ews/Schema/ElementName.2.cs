/*
 * Interns element names through a shared cache and writes each one as an empty XML element under
 * its namespace's registered prefix.
 */
namespace Ews.Schema {
	internal class ElementName : QualifiedName {
		public static ElementName Get(string localName, string namespaceUri) {
			// The cache key joins namespace and local name, so "urn:a" with "Item" looks up
			// "urn:a/Item".
			ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (name == null) {
				name = new ElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}
		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
			// A null LocalName writes nothing at all; otherwise the start and end tags come
			// back-to-back, giving an empty element.
			if (LocalName != null) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
