/*
 * Fetches or creates one EmptyElement per name and namespace, and writes it as an XML element with
 * no content.
 */
using Rebex.Mail;
using System.Net.Mime;
using System.Xml;

namespace mwksu {
	class EmptyElement : bbjzz {
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace) {
			// The key joins namespace and name, so "urn:x" and "a" give "urn:x/a".
			var cached = lmidz.lyuuo<EmptyElement>(xmlNamespace + "/" + elementName);
			EmptyElement result = cached;
			// On a null lookup, a new instance is built and handed to lmidz.qaijf.
			if (result == null) {
				var created = new EmptyElement(elementName, xmlNamespace);
				lmidz.qaijf(created);
				result = created;
			}
			return result;
		}

		public EmptyElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}

		public void WriteTo(XmlWriter writer, xxnaz context) {
			if (sbgtx != null) {
				writer.WriteStartElement(swsxd.jdgfl(gkxqy), sbgtx, gkxqy);
			}
			// This repeats the sbgtx test from the start tag, so an end tag is written only when a
			// start tag was.
			if (sbgtx != null) {
				writer.WriteEndElement();
			}
		}
	}
}
