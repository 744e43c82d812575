/*
 * Writes a ctuqf value: the wozau base fields, then an optional RootItemId element in the messages
 * namespace, wrapped in an outer element only when roqst is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class plopg : fsdzc<ctuqf> {
		public static plopg kutno(string elementName, string xmlNamespace) {
			plopg existing = (plopg)wdrjs.pbdvx<plopg>(xmlNamespace + "/" + elementName);
			plopg instance;
			if ((existing == null)) {
				instance = new plopg(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		private wozau baseSerializer;
		private bptzl rootItemIdSerializer;
		public plopg(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			baseSerializer = wozau.yxrks(null, xmlNamespace);
		}
		public override void yybsn(XmlWriter writer, ctuqf value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			baseSerializer.yybsn(writer, value);
			// When wmnqc is null no RootItemId element is written; the bptzl serializer is looked
			// up through its factory here rather than in the constructor, so the lookup repeats on
			// each write.
			if ((value.wmnqc != null)) {
				rootItemIdSerializer = bptzl.appgg("RootItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				rootItemIdSerializer.yybsn(writer, value.wmnqc);
			}
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
