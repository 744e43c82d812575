/*
 * Writes an XML element holding optional ContactId and GroupId children, in that order, after the
 * attributes, skipping either child when its value is null. smpzq returns the instance found in
 * wdrjs under the namespace-slash-name key, building and registering one when none is found.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class dzwqy : fsdzc<spttb> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		/// <summary>
		/// Both children share this field: yybsn assigns a ContactId serializer, then a GroupId
		/// one, so after a call it holds whichever was fetched last.
		/// </summary>
		private stewn idSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static dzwqy smpzq(string name, string xmlNamespace) {
			dzwqy ns = (wdrjs.pbdvx<dzwqy>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new dzwqy(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public dzwqy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, spttb p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.zxdrq != null) {
				idSerializer = stewn.aexij("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idSerializer.yybsn(p0, p1.zxdrq);
			}
			// Elements
			if(p1.uvuwr != null) {
				idSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idSerializer.yybsn(p0, p1.uvuwr);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
