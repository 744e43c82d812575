/*
 * Writes an XML element with three string children, TelUriAddress, ImContactSipUriAddress and
 * ImTelephoneNumber, followed by an optional GroupId child, all after the attributes. vignx reuses
 * an instance from wdrjs keyed by namespace and name, or builds and registers a new one. Open and
 * close tags are written only when roqst is set, so they stay paired.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class encxx : fsdzc<znksy> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn groupIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static encxx vignx(string name, string xmlNamespace) {
			encxx ns = (wdrjs.pbdvx<encxx>(xmlNamespace+"/"+name));
			if (ns==null) {
				// Reached only when the lookup under "namespace/name" returned null; the new
				// instance is then passed to wdrjs.qcusm.
				ns = new encxx(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public encxx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, znksy p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// String
			vjliv.vlxbk(p0, p1.skbnh, "TelUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// String
			vjliv.vlxbk(p0, p1.btitd, "ImContactSipUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// String
			vjliv.vlxbk(p0, p1.wljtc, "ImTelephoneNumber", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// Elements
			if(p1.rmnux != null) {
				// Skipped for a null group id, in which case no GroupId element appears after the
				// three strings.
				groupIdSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdSerializer.yybsn(p0, p1.rmnux);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
