/*
 * Interns element names in a shared cache keyed by namespace and local name, and writes each one
 * as an empty XML element under its namespace prefix.
 */
namespace EwsSoap {

	internal class ElementName : QualifiedNameBase {

		public static ElementName GetOrCreate(string name, string ns) {
			// The key joins namespace and name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item"; on a miss, the new name is cached for later calls to share.
			ElementName a = NameCache.Find<ElementName>(ns + "/" + name);
			if (a == null) {
				a = new ElementName(name, ns);
				NameCache.Add(a);
			}
			return a;
		}
		public ElementName(string name, string ns) : base(name, ns) {
		}

		public void WriteTo(System.Xml.XmlWriter writer, WriteContext context) {
			if (LocalName != null) {
				// The start and end tags are written back to back, so a non-null local name gives
				// an element with no content, and a null name writes nothing.
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
