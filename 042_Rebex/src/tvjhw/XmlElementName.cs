/*
 * Looks up or creates shared element-name instances keyed by namespace and local name, and writes
 * a name as an empty XML element.
 */
namespace tvjhw {

	internal class XmlElementName : nqxhk {

		public static XmlElementName GetOrCreate(string localName, string namespaceUri) {
			// The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			XmlElementName name = fukho.sxcap<XmlElementName>(namespaceUri + ("/" + localName));
			if (name == null) {
				name = new XmlElementName(localName, namespaceUri);
				fukho.wnxxe(name);
			}
			return name;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}

		public void WriteEmpty(System.Xml.XmlWriter writer, ahjyx context) {
			// With a null local name nothing is written; otherwise the back-to-back start and end
			// calls produce an empty element, with the prefix taken from the namespace.
			if (this.qmhtt != null) {
				writer.WriteStartElement(roiif.cjvmw(this.zksod), this.qmhtt, this.zksod);
			}
			if (this.qmhtt != null) {
				writer.WriteEndElement();
			}
		}
	}
}
