using Rebex.Net;
using Rebex.Mail;
using System.Xml;

namespace xxeeh {
    /// <summary>
    /// MailTipsResponseMessageType element reader.
    /// </summary>
    internal class efiie : qcrqy<vwwjk> {
        /// <summary>
        /// ResponseMessageType element reader.
        /// </summary>
        private brpvm nxyqf;

        /// <summary>
        /// MailTipsType element reader.
        /// </summary>
        private xiopc lfdbh;

        public efiie(string elementName) : base(elementName) {
            // The shared reader is created once per instance and handles ResponseMessage fields
            // that are not MailTips.
            nxyqf = brpvm.vtrgv(null);
        }

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a vwwjk object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static efiie yxqhn(string elementName) {
            // Repeated calls with the same element name return the cached instance.
            efiie efiie = ishkr.iscur<efiie>(elementName);
            if (efiie == null) {
                efiie = new efiie(elementName);
                ishkr.tznpd(efiie);
            }
            return efiie;
        }

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, vwwjk outputObject) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "MailTips") {
                        lfdbh = xiopc.kbjqy("MailTips");
                        // The MailTips subtree is parsed in isolation, and the helper then skips
                        // the outer reader past its end tag.
                        outputObject.piahk = lfdbh.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "MailTips");
                    } else {
                        // All other children fill the common response fields on the same output
                        // object.
                        nxyqf.mtkvd(reader, outputObject);
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
}
