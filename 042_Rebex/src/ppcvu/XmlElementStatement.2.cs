/*
 * Looks up a shared element statement by a key made of namespace and name, creating and
 * registering one if none exists; Write emits that element with no content.
 */
using System.Xml;

namespace ppcvu {
	internal class XmlElementStatement : kpegs {
		public static XmlElementStatement GetOrCreate(string elementName, string xmlNamespace) {
			// Namespace "urn:a" and name "item" give the key "urn:a/item".
			XmlElementStatement e = qrvpg.copfp <XmlElementStatement> (xmlNamespace + "/" + elementName);

			if (e == null) {
				e = new XmlElementStatement (elementName, xmlNamespace);
				qrvpg.klauf (e);
			}

			return e;
		}

		public XmlElementStatement (string elementName, string xmlNamespace) : base (elementName, xmlNamespace) {
		}

		public void Write (XmlWriter w, jeobk m) {
			if (sieov != null) {
				// The arguments are prefix, local name (sieov) and namespace (ihibc).
				w.WriteStartElement (yevcn.inhbx (ihibc), sieov, ihibc);
			}

			// Same test as above, so an end tag is only written after a start tag.
			if (sieov != null) {
				w.WriteEndElement ();
			}
		}
	}
}
