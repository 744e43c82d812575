using Rebex.Net;
using Rebex.Mail;
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Phone call id response message element reader.
	/// </summary>
	internal class bxfbq : qcrqy<kojva> {
		/// <summary>
		/// ResponseMessageType element reader.
		/// </summary>
		private brpvm bjocb;

		/// <summary>
		/// PhoneCallIdType element reader.
		/// </summary>
		private ymszz kyorm;

		public bxfbq(string elementName) : base(elementName) {
			// Unrecognised children fall through to this shared response-message reader.
			bjocb = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a kojva object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static bxfbq wxvkf(string elementName) {
			// The instance is cached by element name and reused on later calls.
			bxfbq result = ishkr.iscur<bxfbq>(elementName);
			if (result == null) {
				result = new bxfbq(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, kojva outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "PhoneCallId") {
						kyorm = ymszz.qoqsy("PhoneCallId");
						// The nested reader gets its own subtree reader, so it cannot read past
						// the end of PhoneCallId.
						outputObject.crswu = kyorm.psqsz(reader.ReadSubtree());
						jkkwj(reader, "PhoneCallId");
					} else {
						// Siblings such as the response code and message text are handled by the
						// base reader.
						bjocb.mtkvd(reader, outputObject);
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
