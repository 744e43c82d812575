/*
 * Fills an FGT from XML: a RecognitionId child is handed as a subtree to the EVV reader, which
 * keeps its RequestId, and the result goes to YV; every other element or attribute node goes to
 * the shared ZO reader.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class VVV : RO<FGT> {
		private ZO baseFormatter;
		private EVV recognitionIdFormatter;
		public VVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new VVV SB(string pName) {
			VVV singleton = FO.B<VVV>(pName);
			if (singleton == null) {
				singleton = new VVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, FGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "RecognitionId":
							recognitionIdFormatter = EVV.SB("RecognitionId");
							item.YV = recognitionIdFormatter.JB(reader.ReadSubtree());
							QB(reader, "RecognitionId");
							break;
						// RecognitionId is thus the only name the ZO reader never receives.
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
