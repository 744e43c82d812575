/*
 * Writes a vjvxa value as the wozau base fields followed by an optional Attachments list, inside a
 * wrapper element only when roqst is set; unlike jbebi it writes neither Items nor
 * ConflictResults.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class pfwph : fsdzc<vjvxa> {
		public static pfwph gicvj(string elementName, string xmlNamespace) {
			pfwph existing = (pfwph)wdrjs.pbdvx<pfwph>(xmlNamespace + "/" + elementName);
			pfwph instance;
			if ((existing == null)) {
				instance = new pfwph(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		/// <summary>
		/// Fetched once in the constructor with a null element name and the same namespace as this
		/// serializer.
		/// </summary>
		private wozau baseSerializer;
		private nprix fileAttachmentSerializer;
		private eyjrq itemAttachmentSerializer;
		public pfwph(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			baseSerializer = wozau.yxrks(null, xmlNamespace);
		}
		public override void yybsn(XmlWriter writer, vjvxa value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			baseSerializer.yybsn(writer, value);
			if ((value.rtzof != null)) {
				// Entries are written in array order; the file branch is tested before the item
				// branch, but with exact type checks an entry matches at most one, so the order of
				// the tests does not change the output.
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				whhwc[] attachments = value.rtzof;
				for (int i=0; (i < attachments.Length); i = (i + 1)) {
					whhwc attachment = attachments[i];
					if ((attachment.GetType() == typeof(enome))) {
						fileAttachmentSerializer = nprix.wywmj("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						fileAttachmentSerializer.yybsn(writer, ((enome)(attachment)));
					}
					if ((attachment.GetType() == typeof(slhwx))) {
						itemAttachmentSerializer = eyjrq.minga("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemAttachmentSerializer.yybsn(writer, ((slhwx)(attachment)));
					}
				}
				writer.WriteEndElement();
			}
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
