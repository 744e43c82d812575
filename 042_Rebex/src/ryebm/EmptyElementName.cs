/*
 * Looks up, or creates and registers, one element object per namespace and local name, and writes
 * it as an empty XML element only when uuadb is set.
 */
using System.Xml;

namespace ryebm {
	class EmptyElementName : zhnmx {
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementName element = rzkcu.djmqq<EmptyElementName>(namespaceUri + "/" + localName);
			if (element == null) {
				element = new EmptyElementName(localName, namespaceUri);
				rzkcu.kofnn(element);
			}
			return element;
		}

		public EmptyElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri) {
		}

		public void Write(XmlWriter writer, apakg context) {
			if (uuadb != null) {
				writer.WriteStartElement(xlhnr.trxjy(xvyjy), uuadb, xvyjy);
			}
			if (uuadb != null) {
				writer.WriteEndElement();
			}
		}
	}
}
