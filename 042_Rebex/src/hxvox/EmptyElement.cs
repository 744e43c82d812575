/*
 * Keeps one EmptyElement per namespace-and-name key and writes it as an XML element with no
 * content.
 */
using System.Net.Mime;
using System.Xml;

namespace hxvox {
	class EmptyElement : jnoqu {
		public static EmptyElement GetOrCreate(string name, string ns) {
			// The key joins namespace and name with a slash, so "urn:x" and "item" give
			// "urn:x/item".
			EmptyElement element = scokv.znffo<EmptyElement>(ns + "/" + name);
			if (element == null) {
				element = new EmptyElement(name, ns);
				scokv.mtubg(element);
			}
			return element;
		}

		public EmptyElement(string name, string ns) : base(name, ns) {
		}

		public void Write(XmlWriter writer, qmmjq context) {
			// When bfvkn is null, nothing at all is written.
			if (bfvkn != null) {
				writer.WriteStartElement(frebl.vwzpw(eqzhj), bfvkn, eqzhj);
			}
			if (bfvkn != null) {
				writer.WriteEndElement();
			}
		}
	}
}
