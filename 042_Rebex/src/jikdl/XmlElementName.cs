/*
 * Finds or creates element-name objects and writes each one as an empty XML element, using hktks
 * as the local name, eeufl as the namespace and pdbrl.gmmpk for the prefix.
 */
using System.Xml;

namespace jikdl {
	internal class XmlElementName : lgvsz {

		public static XmlElementName GetOrCreate(string name, string ns) {
			// The key joins namespace and name with a slash, so name "a" in namespace "urn:x" is
			// looked up as "urn:x/a".
			XmlElementName element = eusok.cxyuh<XmlElementName>(ns + "/" + name);

			if (element == null) {
				element = new XmlElementName(name, ns);
				eusok.dbujf(element);
			}

			return element;
		}

		public XmlElementName(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}

		public void WriteEmptyElement(XmlWriter writer, porwb context) {
			string s = hktks;

			// When hktks is null, nothing is written.
			if (s != null) {
				writer.WriteStartElement(pdbrl.gmmpk(eeufl), hktks, eeufl);
			}
			if (hktks != null) {
				writer.WriteEndElement();
			}
		}
	}
}
