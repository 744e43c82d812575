/*
 * Writes an XML element with a single DisplayName string child in the messages namespace, after
 * the attributes. aacai reuses an instance found in wdrjs under "namespace/name" or constructs and
 * registers one. When roqst is null neither tag is written, and the attributes and child go into
 * the caller's current element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class lmmac : fsdzc<wyqyk> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
	

		// Static methods /////////////////////////////////////////////////////

		public static lmmac aacai(string name, string xmlNamespace) {
			lmmac ns = (wdrjs.pbdvx<lmmac>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new lmmac(name, xmlNamespace);
				// Registration happens only for an instance built after a null lookup.
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public lmmac(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, wyqyk p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// String
			vjliv.vlxbk(p0, p1.ckbmn, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
