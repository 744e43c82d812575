/*
 * Looks up an element name by a key of namespace URI, "/" and name, creates one and passes it to
 * anpth.wnekf when the lookup returns null, and can write it as an empty XML element.
 */
using System.Xml;

namespace urvgu {
	internal class ElementName : kneyj {
		public static ElementName GetOrCreate(string name, string namespaceUri) {
			var element = anpth.ghoka<ElementName>(namespaceUri + "/" + name);
			if (element == null) {
				element = new ElementName(name, namespaceUri);
				anpth.wnekf(element);
			}
			return element;
		}
		public ElementName(string name, string namespaceUri) : base(name, namespaceUri) {
		}
		public void WriteTo(XmlWriter writer, vthhl context) {
			// When qgdkq is null nothing is written; otherwise the start and end tags are written
			// back to back, with qgdkq as local name and rafxx as namespace.
			if (qgdkq != null) {
				writer.WriteStartElement(wcmtb.mcoxh(rafxx), qgdkq, rafxx);
			}
			if (qgdkq != null) {
				writer.WriteEndElement();
			}
		}
	}
}
