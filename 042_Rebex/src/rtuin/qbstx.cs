/*
 * Writes an XML element whose only child is an optional GroupId, written after the attributes and
 * left out when the value is null. fkebc first asks wdrjs for an instance under "namespace/name"
 * and builds and registers one only if that returns null; the enclosing tags depend on roqst.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class qbstx : fsdzc<miygm> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn groupIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static qbstx fkebc(string name, string xmlNamespace) {
			qbstx ns = (wdrjs.pbdvx<qbstx>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new qbstx(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public qbstx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, miygm p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.amotd != null) {
				// A fresh lookup through stewn.aexij runs on every call that has a group id,
				// overwriting the field.
				groupIdSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdSerializer.yybsn(p0, p1.amotd);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
