/*
 * Fills a QGT from XML: a RecognitionResult child is parsed into JV by the KVV reader over its
 * subtree, and every other element or attribute node is passed to the shared ZO reader.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class OKV : RO<QGT> {
		private ZO baseFormatter;
		private KVV recognitionResultFormatter;
		public OKV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new OKV SB(string pName) {
			OKV singleton = FO.B<OKV>(pName);
			if (singleton == null) {
				singleton = new OKV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, QGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "RecognitionResult":
							recognitionResultFormatter = KVV.SB("RecognitionResult");
							item.JV = recognitionResultFormatter.JB(reader.ReadSubtree());
							QB(reader, "RecognitionResult");
							break;
						// Unmatched names fall through here, so the ZO reader sees every node
						// except RecognitionResult.
						default:
							this.baseFormatter.JB(reader, item);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
