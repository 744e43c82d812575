/*
 * Writes an XML element that has no content, with instances reused through a shared cache keyed by
 * namespace and name.
 */
using System.Xml;

namespace EwsXml {
	internal class EmptyXmlElement : XmlElementBase {
		public static EmptyXmlElement GetOrCreate(string p0, string p1)
		{
			// The key puts the namespace first, so ("Item", "ns") is looked up as "ns/Item".
			EmptyXmlElement ddb = ElementCache.Get<EmptyXmlElement>(p1 + "/" + p0);
			if (ddb == null)
			{
				ddb = new EmptyXmlElement(p0, p1);
				ElementCache.Add(ddb);
			}
			return ddb;
		}

		public EmptyXmlElement(string elementName, string xmlNamespace):base(elementName, xmlNamespace){
		
		}

		public void Write(XmlWriter fhqby, SerializationContext fsll)
		{
			if (!(ElementName == null)) {
				fhqby.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// Both steps test the same name, so a null name writes nothing at all.
			if (!(ElementName == null)) {
				fhqby.WriteEndElement();
			}
		}
	}
}
