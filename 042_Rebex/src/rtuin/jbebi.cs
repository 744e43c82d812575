/*
 * Writes a dlpgy value in three parts: the bapyr output for the same object (wozau fields plus
 * Items), then an Attachments list, then an optional ConflictResults element, all inside a wrapper
 * element written only when roqst is set. Child serializers other than the base are fetched
 * through their static factories just before use.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class jbebi : fsdzc<dlpgy> {
		public static jbebi itbby(string elementName, string xmlNamespace) {
			jbebi existing = (jbebi)wdrjs.pbdvx<jbebi>(xmlNamespace + "/" + elementName);
			jbebi instance;
			if ((existing == null)) {
				instance = new jbebi(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		private bapyr baseSerializer;
		private eyjrq itemAttachmentSerializer;
		private nprix fileAttachmentSerializer;
		private ryrby conflictResultsSerializer;
		public jbebi(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			baseSerializer = bapyr.tmhoc(null, xmlNamespace);
		}
		public override void yybsn(XmlWriter writer, dlpgy value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			baseSerializer.yybsn(writer, value);
			if ((value.yuwvs != null)) {
				// A null yuwvs writes nothing, while an empty array writes an empty Attachments
				// element; the container is in the messages namespace and its children are in the
				// types namespace.
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				whhwc[] attachments = value.yuwvs;
				for (int i=0; (i < attachments.Length); i = (i + 1)) {
					whhwc attachment = attachments[i];
					// Dispatch uses exact type equality, so at most one branch fires per entry,
					// subclasses and other whhwc types are skipped, and a null entry throws at
					// GetType().
					if ((attachment.GetType() == typeof(slhwx))) {
						itemAttachmentSerializer = eyjrq.minga("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemAttachmentSerializer.yybsn(writer, ((slhwx)(attachment)));
					}
					if ((attachment.GetType() == typeof(enome))) {
						fileAttachmentSerializer = nprix.wywmj("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						fileAttachmentSerializer.yybsn(writer, ((enome)(attachment)));
					}
				}
				writer.WriteEndElement();
			}
			if ((value.cwxgm != null)) {
				conflictResultsSerializer = ryrby.dbqel("ConflictResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
				conflictResultsSerializer.yybsn(writer, value.cwxgm);
			}
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
