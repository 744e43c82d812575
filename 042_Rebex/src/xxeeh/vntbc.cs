using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System;

namespace xxeeh {
	/// <summary>
	/// Password expiration date response message element reader.
	/// </summary>
	internal class vntbc : qcrqy<drwrb> {
		/// <summary>
		/// ResponseMessageType element reader.
		/// </summary>
		private brpvm qxzsj;

		public vntbc(string elementName) : base(elementName) {
			// The shared reader covers the ResponseCode and MessageText fields alongside the
			// expiry date.
			qxzsj = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a drwrb object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static vntbc jtuln(string elementName) {
			// The reader is cached by element name for reuse.
			vntbc result = ishkr.iscur<vntbc>(elementName);
			if (result == null) {
				result = new vntbc(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, drwrb outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "PasswordExpirationDate") {
						string value;
						// An empty date element leaves the field at its previous value.
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							// Parsing follows the XML date format, and text that is not a date throws
							// a FormatException.
							outputObject.ygyqm = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
					} else {
						// Every other child is delegated to the shared response-message reader.
						qxzsj.mtkvd(reader, outputObject);
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
