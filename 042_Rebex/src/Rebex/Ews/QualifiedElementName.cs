/*
 * Looks up or creates a cached name for each namespace and local name pair, and writes it to XML
 * as an element with no content.
 */
namespace Rebex.Ews {
	internal class QualifiedElementName : QualifiedName {
		public static QualifiedElementName GetOrCreate(string name, string ns) {
			// The cache key is namespace, slash, name, so name "Item" in namespace "ns" is stored
			// under "ns/Item".
			QualifiedElementName element = NameCache.Find<QualifiedElementName>(ns + "/" + name);
			if (element == null) {
				element = new QualifiedElementName(name, ns);
				NameCache.Add(element);
			}
			return element;
		}
		public QualifiedElementName(string name, string ns) : base(name, ns) {
		}
		/// <summary>Writes the Xml element.</summary>
		/// <param name="writer">Writer to write tag to.</param>
		/// <param name="context">Serialization context.</param>
		public void WriteTo(global::System.Xml.XmlWriter writer, SerializationContext context) {
			// A null local name writes nothing.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), LocalName, Namespace);
			}
			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
