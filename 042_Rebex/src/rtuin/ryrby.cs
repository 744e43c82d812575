/*
 * Writes an xqyif value as a single Count child in the types namespace, inside the wrapper element
 * when roqst is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class ryrby : fsdzc<xqyif> {
		public static ryrby dbqel(string elementName, string xmlNamespace) {
			ryrby existing = (ryrby)wdrjs.pbdvx<ryrby>(xmlNamespace + "/" + elementName);
			ryrby instance;
			if ((existing == null)) {
				instance = new ryrby(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		public ryrby(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
		}
		public override void yybsn(XmlWriter writer, xqyif value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			// No flag or null test is made here, unlike the optional fields in the other
			// serializers, so wrmty is handed to the helper on every call as it stands.
			vjliv.wtpxv(writer, value.wrmty, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
