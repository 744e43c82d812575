/*
 * Writes an empty XML element for a name whose instances are shared, created and registered on
 * first lookup.
 */
using System.Xml;

namespace lorrelor {
	internal class EmptyElementName : msgrk {
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
			// The key joins the namespace and local name with a slash, so "urn:x" and "item" give
			// "urn:x/item".
			EmptyElementName name = tcryz.nudny<EmptyElementName>(((namespaceUri + "/") + localName));
			if (name == null) {
				name = new EmptyElementName(localName, namespaceUri);
				tcryz.oxmqn(name);
			}
			return name;
		}
		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}
		public void WriteTo(XmlWriter writer, feuve context) {
			// Nothing is written when jecum is null.
			if (jecum != null) {
				writer.WriteStartElement(fvnpu.maacb(iwwzb), jecum, iwwzb);
			}
			if (jecum != null) {
				writer.WriteEndElement();
			}
		}
	}
}
