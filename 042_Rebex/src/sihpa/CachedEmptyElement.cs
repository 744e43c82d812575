/*
 * Looks up or creates an element under a namespace-plus-name key, and writes it as a start tag
 * immediately followed by its end tag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace sihpa {
	internal class CachedEmptyElement : eqyxi {
		public static CachedEmptyElement GetOrCreate(string name, string namespaceUri) {
			// The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
			// give "urn:a/b".
			CachedEmptyElement element = fntwl.ixnks<CachedEmptyElement>(namespaceUri + "/" + name);
			if (element == null) {
				element = new CachedEmptyElement(name, namespaceUri);
				fntwl.aqnmg(element);
			}
			return element;
		}

		public CachedEmptyElement(string name, string namespaceUri)
			: base(name, namespaceUri) {
		}


		/// <summary>
		/// Writes the element as an empty XML element.
		/// </summary>
		public void Write(XmlWriter writer, wszpt context) {
			// When coivz is null, nothing at all is written.
			if (coivz != null) {
				writer.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
			}
			if (coivz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
