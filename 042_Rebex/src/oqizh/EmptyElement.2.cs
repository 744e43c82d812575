/*
 * Writes an empty XML element (start tag then end tag), and reuses an instance found under its
 * namespace and local name before creating one.
 */
using System.Xml;

namespace oqizh {
	internal class EmptyElement : lbazv {
		public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
			// The key joins namespace and local name with a slash, e.g. "urn:x" and "a" give
			// "urn:x/a".
			EmptyElement element = aozer.blnce<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null) {
				element = new EmptyElement(localName, namespaceUri);
				aozer.znckw(element);
			}

			return element;
		}

		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}

		public void WriteTo(XmlWriter writer, ktuyq context) {
			// When xpiur is null, nothing is written.
			if (xpiur != null) {
				writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			}

			if (xpiur != null) {
				writer.WriteEndElement();
			}
		}
	}
}
