/*
 * Writes an XML element whose children are an Email string and a SizeRequested enum value, in that
 * order, after the attributes. oyzxa fetches an instance from wdrjs by namespace and name and
 * constructs and registers one only on a miss. The start and end tags share the roqst condition,
 * so they are written together or not at all.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class gzxro : fsdzc<hszsa> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
	

		// Static methods /////////////////////////////////////////////////////

		public static gzxro oyzxa(string name, string xmlNamespace) {
			gzxro ns = (wdrjs.pbdvx<gzxro>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new gzxro(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public gzxro(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The attribute writer gets a null element name and this serializer's namespace.
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, hszsa p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// String
			vjliv.vlxbk(p0, p1.racjc, "Email", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// Enum
			vjliv.oiknc(p0, p1.qghvl, "SizeRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
