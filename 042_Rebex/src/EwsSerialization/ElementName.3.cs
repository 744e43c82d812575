/*
 * Reuses cached element names keyed by namespace and local name, and writes a name as an element
 * with no content.
 */
namespace EwsSerialization {
	internal class ElementName : QualifiedNameBase {
		public static ElementName Get(string localName, string namespaceUri) {
			// Key example: namespace "urn:a" and local name "Item" give "urn:a/Item".
			var d = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (d == null) {
				d = new ElementName(localName, namespaceUri);
				NameCache.Add(d);
			}
			return d;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}

		public void WriteElement(global::System.Xml.XmlWriter p0, global::EwsSerialization.SerializationContext p1) {
			// A null local name writes nothing; otherwise the end tag closes the start tag at
			// once.
			if (this.LocalName != null) {
				p0.WriteStartElement(global::EwsSerialization.NamespacePrefixes.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
			}
			if (this.LocalName != null) {
				p0.WriteEndElement();
			}
		}
	}
}
