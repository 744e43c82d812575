/*
 * Writes an XML element with SmtpAddress and DisplayName string children, in that order, after the
 * attributes. rcxhe returns the instance wdrjs holds for "namespace/name", or creates and
 * registers one. The start and end tags are both guarded by roqst, so a null roqst writes the
 * content straight into the caller's open element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class qlavj : fsdzc<ihmbh> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
	

		// Static methods /////////////////////////////////////////////////////

		public static qlavj rcxhe(string name, string xmlNamespace) {
			// Name "A" in namespace "n" gives the key "n/A".
			qlavj ns = (wdrjs.pbdvx<qlavj>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new qlavj(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public qlavj(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, ihmbh p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// String
			vjliv.vlxbk(p0, p1.hxple, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// String
			vjliv.vlxbk(p0, p1.tpnbx, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
