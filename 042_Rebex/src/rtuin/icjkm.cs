/*
 * Writes an XML element whose only child is an optional ContactId, placed after the attributes and
 * omitted when the value is null. jkicv looks for an instance in wdrjs under the key
 * "namespace/name" and builds and registers one only on a miss; the enclosing tags appear only
 * when roqst is set.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class icjkm : fsdzc<ownww> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn contactIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static icjkm jkicv(string name, string xmlNamespace) {
			icjkm ns = (wdrjs.pbdvx<icjkm>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new icjkm(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public icjkm(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, ownww p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.fczoz != null) {
				// Fetched on each call that has a value, replacing whatever the field held before.
				contactIdSerializer = stewn.aexij("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				contactIdSerializer.yybsn(p0, p1.fczoz);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
