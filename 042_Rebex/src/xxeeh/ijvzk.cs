using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System.Collections.Generic;

namespace xxeeh {
	/// <summary>
	/// GetMailTipsResponseMessageType element reader.
	/// </summary>
	internal class ijvzk : qcrqy<hzmex> {
		/// <summary>
		/// ResponseMessageType element reader.
		/// </summary>
		private brpvm lwlpk;

		/// <summary>
		/// MailTipsResponseMessageType element reader.
		/// </summary>
		private efiie igcxk;

		public ijvzk(string elementName) : base(elementName) {
			lwlpk = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a hzmex object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static ijvzk ijsqd(string elementName) {
			// One instance is cached per element name.
			ijvzk result = ishkr.iscur<ijvzk>(elementName);
			if (result == null) {
				result = new ijvzk(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, hzmex outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "ResponseMessages") {
						List<vwwjk> list = new List<vwwjk>();
						// The list is built from a subtree reader scoped to ResponseMessages, so
						// the loop stops at its end tag.
						XmlReader xmlReader = reader.ReadSubtree();
						while (qrwkp(xmlReader)) {
							// The node type comes from the outer reader, while the name check uses
							// the subtree reader, which is positioned on the same node.
							if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "MailTipsResponseMessageType") {
								igcxk = efiie.yxqhn("MailTipsResponseMessageType");
								list.Add(igcxk.psqsz(xmlReader.ReadSubtree()));
								// The outer reader is moved past the child that was just parsed.
								jkkwj(reader, "MailTipsResponseMessageType");
							}
							// The subtree reader is advanced on every pass, whether or not a child
							// matched.
							mpjoc(xmlReader);
						}
						// When there are no matching children, an empty array is stored rather
						// than null.
						outputObject.qqtlx = list.ToArray();
					} else {
						// Other children go to the shared response-message reader.
						lwlpk.mtkvd(reader, outputObject);
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
