using Rebex.Net;
using Rebex.Mail;
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Phone call information response message element reader.
	/// </summary>
	internal class bdhvb : qcrqy<nvifx> {
		/// <summary>
		/// ResponseMessageType element reader.
		/// </summary>
		private brpvm fatmm;

		/// <summary>
		/// PhoneCallInformationType element reader.
		/// </summary>
		private ciptu zcvdu;

		public bdhvb(string elementName) : base(elementName) {
			// The base response-message reader is fetched once per instance and handles every
			// child this class does not recognise.
			fatmm = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a nvifx object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static bdhvb wxaqe(string elementName) {
			// Readers are cached by element name, so repeated calls with the same name reuse one
			// instance.
			bdhvb result = ishkr.iscur<bdhvb>(elementName);
			if (result == null) {
				result = new bdhvb(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, nvifx outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// The nested reader consumes the whole subtree; the helper call afterwards
					// moves the outer reader past this element.
					if (reader.LocalName == "PhoneCallInformation") {
						zcvdu = ciptu.qkavo("PhoneCallInformation");
						outputObject.xwqym = zcvdu.psqsz(reader.ReadSubtree());
						jkkwj(reader, "PhoneCallInformation");
					} else {
						// Anything other than PhoneCallInformation goes to the shared
						// response-message reader, which fills the common fields on the same
						// object.
						fatmm.mtkvd(reader, outputObject);
					}
				}
				// The flag decides whether the loop must still advance the reader itself, because
				// a branch above may already have moved it.
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
