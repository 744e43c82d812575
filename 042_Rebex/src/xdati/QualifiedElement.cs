/*
 * Looks up qualified elements by a namespace-and-name key, creating and registering one on a miss,
 * and writes each as an empty XML element named by psvfi in namespace bnije.
 */
using System.Xml;

namespace xdati {
	/// <summary>
	/// Represents a [potentially] qualified XML element.
	/// </summary>
	internal class QualifiedElement : ldoge {

		public static QualifiedElement GetOrCreate(string xmlElementName, string namespaceUri) {
			// For example, "urn:a" and "Item" give the key "urn:a/Item".
			string key = namespaceUri + "/" + xmlElementName;

			var element = tgfxx.hdzld<QualifiedElement>(key);

			if(element == null) {
				element = new QualifiedElement(xmlElementName, namespaceUri);
				tgfxx.jcoza(element);
			}

			return element;
		}

		public QualifiedElement(string xmlElementName, string namespaceUri) : base(xmlElementName, namespaceUri) { }

		public void Write(XmlWriter writer, xgtsw message) {
			if(psvfi != null) {
				writer.WriteStartElement(cgolf.gewhe(bnije), psvfi, bnije);
			}

			// This repeats the check above so that every start element gets its end element.
			if(psvfi != null) {
				writer.WriteEndElement();
			}
		}
	}
}
