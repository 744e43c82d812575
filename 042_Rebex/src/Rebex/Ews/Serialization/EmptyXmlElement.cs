/*
 * Provides a shared, content-free XML element: GetOrCreate returns an instance registered under
 * its namespace and name, adding a new one if none is registered, and Write emits only paired
 * start and end tags.
 */
using ppcvu;

namespace Rebex.Ews.Serialization {
	internal class EmptyXmlElement: kpegs {
		public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace) {
			// The lookup key joins namespace and name with a slash, so namespace "ns" and name
			// "Item" give "ns/Item".
			EmptyXmlElement element = qrvpg.copfp<EmptyXmlElement>(xmlNamespace + "/" + elementName);
			if (element == null) {
				element = new EmptyXmlElement(elementName, xmlNamespace);
				qrvpg.klauf(element);
			}
			return element;
		}
		public EmptyXmlElement(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}
		public void Write(System.Xml.XmlWriter writer, qxihz context) {
			// When sieov is null, neither tag is written, so nothing is output.
			if (sieov != null) {
				writer.WriteStartElement(yevcn.inhbx(ihibc), sieov, ihibc);
			}
			if (sieov != null) {
				writer.WriteEndElement();
			}
		}
	}
}
