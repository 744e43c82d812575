/*
 * Writes a uwwon value as XML: the inherited fields go through the wozau serializer obtained in
 * the constructor, then the optional wlrqg array becomes an Items element in the messages
 * namespace, all inside a wrapper element written only when roqst is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class bapyr : fsdzc<uwwon> {
		public static bapyr tmhoc(string elementName, string xmlNamespace) {
			// Instances are looked up under the key namespace + "/" + element name, for example
			// "ns/Items"; a null element name, as the base serializers use, gives "ns/".
			bapyr existing = (bapyr)wdrjs.pbdvx<bapyr>(xmlNamespace + "/" + elementName);
			bapyr instance;
			if ((existing == null)) {
				instance = new bapyr(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		private wozau baseSerializer;
		private zdfbn itemsSerializer;
		public bapyr(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			baseSerializer = wozau.yxrks(null, xmlNamespace);
		}
		public override void yybsn(XmlWriter writer, uwwon value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			baseSerializer.yybsn(writer, value);
			if ((value.wlrqg != null)) {
				itemsSerializer = zdfbn.znlzo("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemsSerializer.yybsn(writer, value.wlrqg);
			}
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
