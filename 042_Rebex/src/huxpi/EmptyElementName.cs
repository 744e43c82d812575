/*
 * Looks up a cached element-name instance by its namespace and name, creating and registering one
 * if none exists, and writes it as an empty XML element.
 */
using System.Xml;

namespace huxpi {
	internal class EmptyElementName : dpfpc {
		public static EmptyElementName GetOrCreate(string name, string ns) {
			// The lookup key is the namespace, a slash, then the name, so namespace "urn:a" with
			// name "b" gives "urn:a/b".
			EmptyElementName element = edrcp.muzog<EmptyElementName>(ns + "/" + name);
			if (element == null) {
				element = new EmptyElementName(name, ns);
				edrcp.jijwq(element);
			}
			return element;
		}
		public EmptyElementName(string name, string ns) : base(name, ns) {
		}
		public void WriteEmptyElement(XmlWriter writer, jkfkl context) {
			// Nothing is written when ykwbb is null; otherwise the start tag is closed straight
			// away.
			if (this.ykwbb != null) {
				writer.WriteStartElement(wuoiw.svnxj(this.ewdhn), this.ykwbb, this.ewdhn);
			}
			if (this.ykwbb != null) {
				writer.WriteEndElement();
			}
		}
	}
}
