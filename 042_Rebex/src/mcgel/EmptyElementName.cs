/*
 * Writes an XML element with no content, and looks up an existing instance by a key built from
 * namespace and name before creating one.
 */
using System.Xml;

namespace mcgel {
	internal class EmptyElementName : hxqqu {
		public EmptyElementName(string name, string ns) : base(name, ns) {
		}

		public static EmptyElementName GetOrCreate(string name, string ns) {
			// The key is namespace, slash, name, e.g. "urn:a/b".
			EmptyElementName instance = bjlke.kfyzj<EmptyElementName>(ns + "/" + name);
			if (instance == null) {
				instance = new EmptyElementName(name, ns);
				bjlke.tddxv(instance);
			}
			return instance;
		}

		public void Write(XmlWriter writer, iloax context) {
			// When npafw is null nothing is written; otherwise start and end are written back to
			// back.
			if (npafw != null) {
                writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
			}
			if (npafw != null) {
				writer.WriteEndElement();
			}
		}
	}
}
