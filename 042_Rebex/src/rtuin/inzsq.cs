/*
 * Writes an XML element that carries only attributes and no child elements; with roqst null it
 * writes just those attributes into the caller's open element. kitbw returns the instance wdrjs
 * finds for "namespace/name", or constructs one and registers it through wdrjs.qcusm.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class inzsq : fsdzc<pmebu> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
	

		// Static methods /////////////////////////////////////////////////////

		public static inzsq kitbw(string name, string xmlNamespace) {
			inzsq ns = (wdrjs.pbdvx<inzsq>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new inzsq(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public inzsq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The attribute serializer is the only helper this class uses.
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, pmebu p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
